using System;
using System.Collections.Generic;
using HistoryUtils;

namespace HistoryData
{
    /// <summary>One entry of a data file.</summary>
    public class Item
    {
        public Item() : this(null) { }

        /// <summary>A new entry of the file that information describes.</summary>
        public Item(ItemMetaInformation information)
        {
            Information = information;
            Level = 1;
        }

        public ItemMetaInformation Information { get; set; }
        public string Name { get; set; }
        public Namespace Namespace { get; set; }
        public BigDateTime Start { get; set; }
        public BigDateTime End { get; set; }
        public BigDateTime DetailedChartStart { get; set; }
        public BigDateTime DetailedChartEnd { get; set; }
        public string Description { get; set; }
        public string Links { get; set; }
        public string Bibliography { get; set; }
        public string Bibletexts { get; set; }
        public string Author { get; set; }
        public string Group { get; set; }
        public int Level { get; set; }
        /// <summary>An image string "file|width|height", made by ToImageString.</summary>
        public string Image { get; set; }
        public bool Modified { get; set; }

        public bool ImageAvailable { get { return ToImageFileName(Image) != null; } }

        public static string ToImageString(string fileName, int width, int height)
        {
            return fileName + "|" + width + "|" + height;
        }

        /// <summary>The file part of an image string; null for none.</summary>
        public static string ToImageFileName(string imageString)
        {
            if (imageString == null || imageString.Trim() == "")
                return null;
            return imageString.Split('|')[0];
        }

        /// <summary>A deep copy: the dates and the area are copied too.</summary>
        public Item copy()
        {
            Item i = (Item)MemberwiseClone();
            i.Start = Start == null ? null : Start.copy();
            i.End = End == null ? null : End.copy();
            i.DetailedChartStart = DetailedChartStart == null ? null : DetailedChartStart.copy();
            i.DetailedChartEnd = DetailedChartEnd == null ? null : DetailedChartEnd.copy();
            i.Namespace = Namespace == null ? null : new Namespace(Namespace.FullNameBrackets);
            return i;
        }

        /// <summary>True when no field but the level is filled.</summary>
        public bool isEmpty()
        {
            foreach (string s in new string[] { Name, Description, Links, Bibliography, Bibletexts, Author, Group, Image })
                if (s != null && s.Trim() != "")
                    return false;
            return Namespace == null && Start == null && End == null && DetailedChartStart == null && DetailedChartEnd == null;
        }

        public bool isOk()
        {
            return reasonForNotOk() == "";
        }

        /// <summary>
        /// A name and a valid start are needed; an end or chart date, where given, must be a valid
        /// date, and an end not before its start. "" when the item is OK.
        /// </summary>
        public string reasonForNotOk()
        {
            Translator t = Config.Instance.Translator;
            List<string> reasons = new List<string>();
            if (Name == null || Name.Trim() == "")
                reasons.Add(t.translate("NoName", "Name fehlt"));
            if (Start == null || !Start.IsValid)
                reasons.Add(t.translate("NoValidStart", "gültiges Startdatum fehlt"));
            if (End != null && !End.IsValid)
                reasons.Add(t.translate("InvalidEnd", "Enddatum ungültig"));
            else if (End != null && Start != null && Start.IsValid && End.PeriodEnd <= Start.Position)
                reasons.Add(t.translate("EndBeforeStart", "Ende liegt vor dem Start"));
            if ((DetailedChartStart != null && !DetailedChartStart.IsValid) || (DetailedChartEnd != null && !DetailedChartEnd.IsValid))
                reasons.Add(t.translate("InvalidChartDate", "Graphikdatum ungültig"));
            return string.Join(", ", reasons.ToArray());
        }

        /// <summary>One line: name and dates, e.g. "Luther (1483 nC - 1546 nC)".</summary>
        public string DisplayText
        {
            get
            {
                string dates = Start == null ? "" : Start.DisplayText;
                if (End != null)
                    dates += " - " + End.DisplayText;
                return Name + (dates == "" ? "" : " (" + dates + ")");
            }
        }

        /// <summary>Several lines for the Info tab.</summary>
        public string DisplayInformation
        {
            get
            {
                Translator t = Config.Instance.Translator;
                return t.translate("Name") + ": " + Name
                    + "\r\n" + t.translate("Area") + ": " + (Namespace == null ? "" : Namespace.FullName)
                    + "\r\n" + t.translate("Start") + ": " + (Start == null ? "" : Start.DisplayText)
                    + "\r\n" + t.translate("End") + ": " + (End == null ? "" : End.DisplayText)
                    + "\r\n" + t.translate("Level") + ": " + Level
                    + "\r\n" + t.translate("Image") + ": " + ToImageFileName(Image);
            }
        }
    }

    /// <summary>The meta information of a data file.</summary>
    public class ItemMetaInformation
    {
        public ItemMetaInformation()
        {
            Title = Author = Description = Version = DownloadBase = "";
        }
        public string Title { get; set; }
        public string Author { get; set; }
        public string Description { get; set; }
        /// <summary>What data updates compare with versions.txt of the archive.</summary>
        public string Version { get; set; }
        /// <summary>The archive a downloaded file came from; "" for the user's own files.</summary>
        public string DownloadBase { get; set; }
        /// <summary>The file's image folder, images beside the file; null while a new file has no path.</summary>
        public string ImageBase { get; set; }
        public bool Modified { get; set; }

        public ItemMetaInformation copy()
        {
            return (ItemMetaInformation)MemberwiseClone();
        }
    }

    public class ItemCollection : List<Item>
    {
        public ItemCollection() { }
        public ItemCollection(IEnumerable<Item> items) : base(items) { }

        /// <summary>The distinct levels, ascending.</summary>
        public IList<int> getLevels()
        {
            SortedSet<int> levels = new SortedSet<int>();
            foreach (Item i in this)
                levels.Add(i.Level);
            return new List<int>(levels);
        }

        /// <summary>The items' areas; withEmptyNamespace adds the empty one when an item has none.</summary>
        public NamespaceCollection getNamespaces(bool withEmptyNamespace)
        {
            NamespaceCollection nsc = new NamespaceCollection(false);
            foreach (Item i in this)
            {
                if (i.Namespace != null)
                    nsc.addNamespace(i.Namespace);
                else if (withEmptyNamespace)
                    nsc.addNamespace(new Namespace(""));
            }
            return nsc;
        }
    }
}
