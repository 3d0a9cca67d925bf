/*
 * Treats a folder as one data set: it keeps one file importer for every .xml, .xls, .xlsx and
 * .xlsm file directly in the folder and shows their items as one combined list. reload builds the
 * importers from the folder listing. Every change to the importer list ends in rebuildLists, so
 * AllItems always matches the files in their current order. Modification checks and saving are
 * handed on to the file importers.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace HistoryData
{
    /// <summary>All data files (.xml, .xls, .xlsx, .xlsm) of a folder, one file importer each.</summary>
    public class DirectoryImporter : Importer
    {
        private readonly List<Importer> importers = new List<Importer>();

        public DirectoryImporter(string folder) : base(folder)
        {
            // Images for this data set are looked up in the folder's "images" subfolder.
            Information.ImageBase = Path.Combine(folder, "images");
            reload();
        }

        public override string Type { get { return "dir"; } }
        public override IList<Importer> FileImporters { get { return importers; } }
        public override bool IsGroupImporter { get { return true; } }
        public override string WorkingDirectory { get { return Resource; } }

        public override string ResourceForDisplayLong
        {
            get
            {
                string text = Resource;
                // The folder comes first, then one CRLF-separated line per file in importer order.
                foreach (Importer i in importers)
                    text += "\r\n" + i.ResourceForDisplayShort;
                return text;
            }
        }

        /// <summary>Adds a file importer; one of the same file is replaced.</summary>
        public void AddImporter(Importer importer)
        {
            // Files are matched by Resource. Re-adding a file drops its old importer and puts the
            // new one at the end of the list, which moves that file's items to the end of
            // AllItems.
            importers.RemoveAll(delegate(Importer i) { return i.Resource == importer.Resource; });
            importers.Add(importer);
            rebuildLists();
        }

        public void RemoveImporter(Importer importer)
        {
            importers.Remove(importer);
            rebuildLists();
        }

        /// <summary>The combined list holds the items of every file in file order.</summary>
        public override void rebuildLists()
        {
            List<Item> items = new List<Item>();
            foreach (Importer i in importers)
                items.AddRange(i.AllItems);
            AllItems = items;
        }

        public override bool isModified()
        {
            foreach (Importer i in importers)
                if (i.isModified())
                    return true;
            return false;
        }

        public override void reload()
        {
            importers.Clear();
            // Only files directly in the folder are listed; subfolders are not searched. Sorting
            // by name keeps the item order the same between loads.
            List<string> files = new List<string>(Directory.GetFiles(Resource));
            files.Sort();
            foreach (string file in files)
            {
                // Lower-casing lets "Data.XML" count as XML; files with any other extension are
                // skipped.
                string ext = Path.GetExtension(file).ToLower();
                if (ext == ".xml")
                    importers.Add(new XmlData(file));
                else if (ext == ".xls" || ext == ".xlsx" || ext == ".xlsm")
                    importers.Add(new XlsxImporter(file));
            }
            rebuildLists();
        }

        /// <summary>Saves the modified files.</summary>
        public override void save()
        {
            // Files without changes are not rewritten on disk.
            foreach (Importer i in importers)
                if (i.isModified())
                    i.save();
        }
    }
}
