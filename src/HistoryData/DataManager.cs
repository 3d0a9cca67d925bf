using System;
using System.IO;

namespace HistoryData
{
    public static class DataManager
    {
        /// <summary>The data in use.</summary>
        public static Importer Importer { get; set; }

        /// <summary>
        /// type is "xml", "xlsx", "dir", or "new" (a new empty file named resource); a null type is
        /// taken from the resource.
        /// </summary>
        public static Importer GetImporter(string type, string resource)
        {
            if (type == null)
            {
                string ext = Path.GetExtension(resource).ToLower();
                type = Directory.Exists(resource) ? "dir" : (ext == ".xls" || ext == ".xlsx" || ext == ".xlsm" ? "xlsx" : "xml");
            }
            switch (type)
            {
                case "xlsx":
                    return new XlsxImporter(resource);
                case "dir":
                    return new DirectoryImporter(resource);
                case "new":
                    XmlData data = new XmlData(resource);
                    data.IsNew = true;
                    return data;
                default:
                    return new XmlData(resource);
            }
        }
    }
}
