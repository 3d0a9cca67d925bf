using System;
using System.Collections.Generic;
using HistoryUtils;

namespace HistoryData
{
    public abstract class Filter
    {
        public abstract bool itemIsOK(Item item);
    }

    /// <summary>An item passes when it passes all filters.</summary>
    public class ComplexFilter : Filter
    {
        private readonly IList<Filter> filters = new List<Filter>();
        public IList<Filter> Filters { get { return filters; } }

        public override bool itemIsOK(Item item)
        {
            foreach (Filter f in filters)
                if (!f.itemIsOK(item))
                    return false;
            return true;
        }
    }

    /// <summary>Passes items whose level is not above the given level.</summary>
    public class LevelFilter : Filter
    {
        private readonly int level;
        public LevelFilter(int level) { this.level = level; }
        public override bool itemIsOK(Item item) { return item.Level <= level; }
    }

    /// <summary>
    /// Passes items whose period (start to end, or the start's own period) overlaps from..to.
    /// Items without a valid start can't be placed and are hidden.
    /// </summary>
    public class TimeFilter : Filter
    {
        private readonly BigDateTime from, to;
        public TimeFilter(BigDateTime from, BigDateTime to) { this.from = from; this.to = to; }

        public override bool itemIsOK(Item item)
        {
            if (item.Start == null || !item.Start.IsValid)
                return false;
            double end = item.End != null && item.End.IsValid ? item.End.PeriodEnd : item.Start.PeriodEnd;
            return item.Start.Position < to.PeriodEnd && end > from.Position;
        }
    }

    /// <summary>Hides items whose area is deselected; items without an area belong to the empty one.</summary>
    public class NamespaceFilter : Filter
    {
        private readonly NamespaceCollection deselected;
        public NamespaceFilter(NamespaceCollection deselected) { this.deselected = deselected; }

        public override bool itemIsOK(Item item)
        {
            return !deselected.contains(item.Namespace ?? new Namespace(""));
        }
    }

    /// <summary>Passes items that hold the text, case-insensitive, in one of their texts.</summary>
    public class TextFilter : Filter
    {
        private readonly string text;
        public TextFilter(string text) { this.text = text.ToLower(); }

        public override bool itemIsOK(Item item)
        {
            foreach (string s in new string[] { item.Name, item.Namespace == null ? null : item.Namespace.FullName, item.Description, item.Links, item.Bibliography, item.Bibletexts, item.Author, item.Group })
                if (s != null && s.ToLower().Contains(text))
                    return true;
            return false;
        }
    }
}
