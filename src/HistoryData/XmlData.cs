/*
 * Loads and saves one data file: an information element with title, author, description, version
 * and download base, followed by the item elements that StringXMLData reads and writes. reload
 * refills the existing information object and the item list from disk. save writes both back and
 * then clears the modified state. The second constructor turns the items of any importer into a
 * new XML file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace HistoryData
{
    /// <summary>A data file in UTF-8 XML: a root with the meta information and one element per item.</summary>
    public class XmlData : Importer
    {
        /// <summary>Reads the file where it exists, else starts empty.</summary>
        public XmlData(string resource) : base(resource)
        {
            reload();
        }

        /// <summary>Takes the items and information of another importer to a new path.</summary>
        public XmlData(Importer source, string path) : base(path)
        {
            // The information is copied for the new path. Each item copy is then pointed at that
            // copy instead of the source's information.
            Information = source.Information.copy();
            setResource(path);
            IList<Item> items = new List<Item>();
            foreach (Item i in source.AllItems)
            {
                Item copy = i.copy();
                copy.Information = Information;
                items.Add(copy);
            }
            AllItems = items;
            // Nothing for path has been written yet, so the list is flagged as changed.
            ListModification = true;
        }

        public override string Type { get { return "xml"; } }

        public override void reload()
        {
            // The information object stays the same, so the editor and the items keep seeing it.
            ItemMetaInformation info = Information;
            // Fields are cleared first so values from an earlier load don't survive when the file
            // or its information element is missing.
            info.Title = info.Author = info.Description = info.Version = info.DownloadBase = "";
            info.Modified = false;
            if (!File.Exists(Resource))
            {
                AllItems = new List<Item>();
                return;
            }
            XmlDocument doc = new XmlDocument();
            // Unreadable or malformed XML throws here, and the information is left cleared.
            doc.Load(Resource);
            XmlElement infoElement = doc.DocumentElement["information"];
            if (infoElement != null)
            {
                info.Title = text(infoElement, "title");
                info.Author = text(infoElement, "author");
                info.Description = text(infoElement, "description");
                info.Version = text(infoElement, "version");
                info.DownloadBase = text(infoElement, "downloadbase");
            }
            AllItems = StringXMLData.fromElement(doc.DocumentElement, info);
            ListModification = false;
        }

        private static string text(XmlElement parent, string name)
        {
            XmlElement e = parent[name];
            return e == null ? "" : e.InnerText;
        }

        public override void save()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement(StringXMLData.RootElement);
            doc.AppendChild(root);
            XmlElement info = doc.CreateElement("information");
            root.AppendChild(info);
            StringXMLData.add(info, "title", Information.Title);
            StringXMLData.add(info, "author", Information.Author);
            StringXMLData.add(info, "description", Information.Description);
            StringXMLData.add(info, "version", Information.Version);
            StringXMLData.add(info, "downloadbase", Information.DownloadBase);
            foreach (Item item in AllItems)
                if (!item.isEmpty())
                    root.AppendChild(StringXMLData.toElement(doc, item));
            // The file is indented UTF-8 without a byte order mark.
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter w = XmlWriter.Create(Resource, settings))
                doc.Save(w);
            // This runs only after the writer has been disposed and the file written. If writing
            // throws, the data stays marked as modified.
            resetModified();
        }
    }
}
