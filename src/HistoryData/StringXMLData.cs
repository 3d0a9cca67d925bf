/*
 * Converts items to and from the XML element layout used by the data files and the clipboard, and
 * writes them as CSV or plain text. Writing goes item by item through toElement, which uses add
 * and addDate and leaves out every empty field. Reading goes through fromElement, which takes a
 * cell lookup, so the same field mapping also reads sheet rows. Dates carry a calendar and a
 * reliability, written as attributes and read back with defaults when they are missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using HistoryUtils;

namespace HistoryData
{
    /// <summary>
    /// The item format of the XML files, used for the files and for the clipboard: one element
    /// per item, a child element per field, dates with calendar and reliability.
    /// </summary>
    public static class StringXMLData
    {
        public const string RootElement = "historydata";
        /// <summary>
        /// These are the element names of the plain text fields. toElement pairs them by position
        /// with its values array, so the two must keep the same order.
        /// </summary>
        private static readonly string[] textFields = { "description", "links", "bibliography", "bibletexts", "author", "group", "image" };

        public static string convertToXMLString(IList<Item> items)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement(RootElement);
            doc.AppendChild(root);
            foreach (Item i in items)
                root.AppendChild(toElement(doc, i));
            // OuterXml holds only the root element, with no XML declaration.
            return doc.OuterXml;
        }

        public static IList<Item> convertXMLStringToItems(string text, ItemMetaInformation info)
        {
            XmlDocument doc = new XmlDocument();
            // Malformed text makes LoadXml throw an XmlException, which reaches the caller.
            doc.LoadXml(text);
            return fromElement(doc.DocumentElement, info);
        }

        internal static IList<Item> fromElement(XmlElement root, ItemMetaInformation info)
        {
            IList<Item> items = new List<Item>();
            // GetElementsByTagName finds every "item" element at any depth below the root, in
            // document order.
            foreach (XmlElement e in root.GetElementsByTagName("item"))
                items.Add(fromElement(e, info, null));
            return items;
        }

        /// <summary>Reads one item from the child elements of e, or from the cells of a sheet row through cell.</summary>
        internal static Item fromElement(XmlElement e, ItemMetaInformation info, Func<string, string> cell)
        {
            if (cell == null)
                cell = delegate(string name) { XmlNode n = e[name]; return n == null ? null : n.InnerText; };
            Item item = new Item(info);
            item.Name = cell("name");
            string ns = cell("namespace");
            // An empty or missing namespace gives null rather than an empty Namespace.
            item.Namespace = string.IsNullOrEmpty(ns) ? null : new Namespace(ns);
            item.Start = readDate(e, "start", cell);
            item.DetailedChartStart = readDate(e, "chartstart", cell);
            item.End = readDate(e, "end", cell);
            item.DetailedChartEnd = readDate(e, "chartend", cell);
            item.Description = cell("description");
            item.Links = cell("links");
            item.Bibliography = cell("bibliography");
            item.Bibletexts = cell("bibletexts");
            item.Author = cell("author");
            item.Group = cell("group");
            item.Level = HEConvert.ConvertToInt(cell("level"), 1);
            item.Image = cell("image");
            return item;
        }

        /// <summary>Calendar and reliability come from the attributes, or the columns "&lt;name&gt;calender" and "&lt;name&gt;reliability" of a sheet.</summary>
        private static BigDateTime readDate(XmlElement e, string name, Func<string, string> cell)
        {
            string date = cell(name);
            // A missing date text gives no date, and its calendar and reliability are not read at
            // all.
            if (string.IsNullOrEmpty(date))
                return null;
            XmlElement d = e == null ? null : e[name];
            // GetAttribute returns "" for an absent attribute. Any calendar value other than "BC",
            // including none, is therefore read as AD.
            string calender = d != null ? d.GetAttribute("calender") : cell(name + "calender");
            string reliability = d != null ? d.GetAttribute("reliability") : cell(name + "reliability");
            BigDateTime.ReliabilityCategory r;
            // Enum.TryParse fails on null or on names it doesn't know, so a missing or misspelt
            // reliability becomes SURE_CERTAIN.
            if (!Enum.TryParse(reliability, out r))
                r = BigDateTime.ReliabilityCategory.SURE_CERTAIN;
            return new BigDateTime(date, calender == "BC" ? BigDateTime.CalenderType.BetterThanBC : BigDateTime.CalenderType.AD, r);
        }

        internal static XmlElement toElement(XmlDocument doc, Item i)
        {
            XmlElement e = doc.CreateElement("item");
            add(e, "name", i.Name);
            add(e, "namespace", i.Namespace == null ? null : i.Namespace.FullName);
            addDate(e, "start", i.Start);
            addDate(e, "chartstart", i.DetailedChartStart);
            addDate(e, "end", i.End);
            addDate(e, "chartend", i.DetailedChartEnd);
            // The level is always written, so even an item whose texts are all empty keeps a level
            // element.
            add(e, "level", i.Level.ToString());
            string[] values = { i.Description, i.Links, i.Bibliography, i.Bibletexts, i.Author, i.Group, i.Image };
            for (int k = 0; k < textFields.Length; k++)
                add(e, textFields[k], values[k]);
            return e;
        }

        internal static XmlElement add(XmlElement parent, string name, string value)
        {
            // Null and empty values produce no element and return null; addDate relies on this to
            // skip the attributes.
            if (value == null || value == "")
                return null;
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            e.InnerText = value;
            parent.AppendChild(e);
            return e;
        }

        private static void addDate(XmlElement parent, string name, BigDateTime date)
        {
            XmlElement e = date == null ? null : add(parent, name, date.Date);
            if (e != null)
            {
                // This mirrors readDate: BetterThanBC is stored as "BC" and every other calendar
                // as "AD". The reliability is stored by its enum name so TryParse can read it
                // back.
                e.SetAttribute("calender", date.Calender == BigDateTime.CalenderType.BetterThanBC ? "BC" : "AD");
                e.SetAttribute("reliability", date.Reliability.ToString());
            }
        }

        /// <summary>A header line and one line per item, separated by semicolons, texts quoted.</summary>
        public static string convertToCSVString(IList<Item> items)
        {
            // The header's six columns match the six cells built for each item.
            StringBuilder sb = new StringBuilder("Name;Bereich;Start;Ende;Ebene;Beschreibung\r\n");
            foreach (Item i in items)
            {
                string[] cells = { i.Name, i.Namespace == null ? "" : i.Namespace.FullName, i.Start == null ? "" : i.Start.DisplayText, i.End == null ? "" : i.End.DisplayText, i.Level.ToString(), i.Description };
                for (int k = 0; k < cells.Length; k++)
                    cells[k] = "\"" + (cells[k] ?? "").Replace("\"", "\"\"") + "\"";
                sb.Append(string.Join(";", cells)).Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>One line per item: its DisplayText.</summary>
        public static string convertToString(IList<Item> items)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Item i in items)
                sb.Append(i.DisplayText).Append("\r\n");
            return sb.ToString();
        }
    }
}
