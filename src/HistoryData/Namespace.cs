using System;
using System.Collections.Generic;

namespace HistoryData
{
    /// <summary>
    /// An item's area, nested by dots: "Kirche.Reformation" is Reformation under Kirche. The
    /// bracket form "[Kirche][Reformation]" names every level and is a unique key. The empty
    /// area ("" and "[]") holds the items without an area.
    /// </summary>
    public class Namespace
    {
        private readonly string[] levels;

        /// <summary>Reads both the dotted and the bracket form.</summary>
        public Namespace(string name)
        {
            name = (name ?? "").Trim();
            if (name.StartsWith("[") && name.EndsWith("]"))
                levels = name.Substring(1, name.Length - 2).Split(new string[] { "][" }, StringSplitOptions.None);
            else
                levels = name.Split('.');
            for (int i = 0; i < levels.Length; i++)
                levels[i] = levels[i].Trim();
        }

        private Namespace(string[] levels)
        {
            this.levels = levels;
        }

        public string Name { get { return levels[levels.Length - 1]; } }

        /// <summary>Null at the top.</summary>
        public Namespace Parent
        {
            get
            {
                if (levels.Length < 2)
                    return null;
                string[] parent = new string[levels.Length - 1];
                Array.Copy(levels, parent, parent.Length);
                return new Namespace(parent);
            }
        }

        public string FullName { get { return string.Join(".", levels); } }
        public string FullNameBrackets { get { return "[" + string.Join("][", levels) + "]"; } }
    }

    public class NamespaceCollection : IEnumerable<Namespace>
    {
        private readonly List<Namespace> namespaces = new List<Namespace>();

        /// <summary>With withEmptyNamespace the collection starts with the empty area.</summary>
        public NamespaceCollection(bool withEmptyNamespace)
        {
            if (withEmptyNamespace)
                addNamespace(new Namespace(""));
        }

        public IList<Namespace> Namespaces { get { return namespaces; } }

        public IEnumerable<Namespace> RootNamespaces
        {
            get { return namespaces.FindAll(delegate(Namespace n) { return n.Parent == null; }); }
        }

        public bool contains(Namespace ns)
        {
            return namespaces.Exists(delegate(Namespace n) { return n.FullNameBrackets == ns.FullNameBrackets; });
        }

        /// <summary>Adds by full name; a name already held is not added again.</summary>
        public void addNamespace(Namespace ns)
        {
            if (!contains(ns))
                namespaces.Add(ns);
        }

        public void removeNamespace(Namespace ns)
        {
            namespaces.RemoveAll(delegate(Namespace n) { return n.FullNameBrackets == ns.FullNameBrackets; });
        }

        /// <summary>Adds every parent of the areas held.</summary>
        public void addMissingNamespaces()
        {
            foreach (Namespace ns in namespaces.ToArray())
                for (Namespace p = ns.Parent; p != null; p = p.Parent)
                    addNamespace(p);
        }

        public NamespaceCollection copy()
        {
            NamespaceCollection c = new NamespaceCollection(false);
            c.namespaces.AddRange(namespaces);
            return c;
        }

        public IEnumerator<Namespace> GetEnumerator() { return namespaces.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
