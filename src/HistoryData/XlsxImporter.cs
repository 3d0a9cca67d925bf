using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ExcelDataReader;

namespace HistoryData
{
    /// <summary>
    /// A spreadsheet (.xls, .xlsx, .xlsm) read through ExcelDataReader: the first sheet, a header
    /// row naming the fields as in the XML files, one item a row. Sheets are not written: they
    /// are converted to XML.
    /// </summary>
    public class XlsxImporter : Importer
    {
        public XlsxImporter(string resource) : base(resource)
        {
            reload();
        }

        public override string Type { get { return "xlsx"; } }

        /// <summary>Whether the spreadsheet reader can be loaded.</summary>
        public static bool XlsxInterfaceAvailable
        {
            get
            {
                try { return typeof(ExcelReaderFactory).Assembly != null; }
                catch { return false; }
            }
        }

        public override void reload()
        {
            IList<Item> items = new List<Item>();
            using (FileStream stream = File.Open(Resource, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                Dictionary<string, int> columns = new Dictionary<string, int>();
                if (reader.Read())
                    for (int c = 0; c < reader.FieldCount; c++)
                        if (reader.GetValue(c) != null)
                            columns[reader.GetValue(c).ToString().Trim().ToLower()] = c;
                while (reader.Read())
                {
                    Func<string, string> cell = delegate(string name)
                    {
                        int c;
                        object v = columns.TryGetValue(name, out c) ? reader.GetValue(c) : null;
                        return v == null ? null : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture).Trim();
                    };
                    Item item = StringXMLData.fromElement(null, Information, cell);
                    if (!item.isEmpty())
                        items.Add(item);
                }
            }
            AllItems = items;
            ListModification = false;
        }

        public override void save() { }
    }
}
