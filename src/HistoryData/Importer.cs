using System;
using System.Collections.Generic;
using System.IO;

namespace HistoryData
{
    /// <summary>The data of one file or folder: its items and its meta information.</summary>
    public abstract class Importer
    {
        private IList<Item> allItems = new List<Item>();

        protected Importer(string resource)
        {
            Information = new ItemMetaInformation();
            setResource(resource);
        }

        /// <summary>"xml", "xlsx" or "dir".</summary>
        public abstract string Type { get; }
        public string Resource { get; private set; }
        public ItemMetaInformation Information { get; protected set; }
        public bool ListModification { get; set; }
        public bool IsNew { get; set; }

        public virtual string ResourceForDisplayShort { get { return Path.GetFileName(Resource); } }
        public virtual string ResourceForDisplayLong { get { return Resource; } }

        public IList<Item> AllItems
        {
            get { return allItems; }
            set { allItems = value; Items = new ItemCollection(value); }
        }

        public ItemCollection Items { get; private set; }

        public virtual bool isModified()
        {
            if (ListModification || Information.Modified)
                return true;
            foreach (Item i in allItems)
                if (i.Modified)
                    return true;
            return false;
        }

        /// <summary>The file importers: this one for a file, the members for a folder.</summary>
        public virtual IList<Importer> FileImporters { get { return new List<Importer> { this }; } }
        public virtual bool IsGroupImporter { get { return false; } }
        /// <summary>The folder of a group, null for a file.</summary>
        public virtual string WorkingDirectory { get { return null; } }

        public abstract void save();
        public abstract void reload();
        public virtual void rebuildLists() { }

        /// <summary>Sets the path; the image folder is "images" beside it, null while there is no folder.</summary>
        public virtual void setResource(string path)
        {
            Resource = path;
            string folder = Path.GetDirectoryName(path);
            Information.ImageBase = string.IsNullOrEmpty(folder) ? null : Path.Combine(folder, "images");
        }

        /// <summary>After saving, nothing counts as modified any more.</summary>
        protected void resetModified()
        {
            foreach (Item i in allItems)
                i.Modified = false;
            Information.Modified = false;
            ListModification = false;
            IsNew = false;
        }
    }
}
