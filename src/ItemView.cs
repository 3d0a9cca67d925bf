/*
 * ItemView wraps one Item and exposes its fields as strings, turning text edits into changes on
 * the Item. Every setter that stores a value first replaces the held reference with Item.copy().
 * It then sets Modified, applies the value and raises ItemChangedEvent with the current Item. The
 * date setters keep the start and end dates and their chart dates in step: clearing a date drops
 * its chart date, and a calendar change is carried over to it. Two static helpers build views from
 * a list of items and collect the items back from a list of views.
 */
using System;
using System.Collections.Generic;
using HistoryData;
using HistoryUtils;

namespace HistoryExplorer
{
    public class ItemView
    {
        /// <summary>
        /// Handlers receive the view's Item as it is after the edit, which is the object returned
        /// by copy() rather than the one held before.
        /// </summary>
        public delegate void ItemChanged(Item i);

        private event ItemChanged itemChanged;
        /// <summary>
        /// Outside code can only subscribe or unsubscribe through this wrapper. Raising the event
        /// stays inside the class, through fireChangedEvent.
        /// </summary>
        public event ItemChanged ItemChangedEvent { add { itemChanged += value; } remove { itemChanged -= value; } }

        /// <summary>
        /// With no subscribers the event field is null, so nothing is raised. The argument is read
        /// through the Item property after the setter has replaced and changed it.
        /// </summary>
        private void fireChangedEvent() { if (itemChanged != null) itemChanged(Item); }


        private Item item;

        /// <summary>
        /// One counter shared by all instances. Each constructor takes its current value and then
        /// increments it, so ids are 0, 1, 2 and so on in construction order.
        /// </summary>
        private static int itemViewCnt = 0;
        private int id;

        /// <summary>
        /// The id stays fixed for the life of the view, even though the Item reference changes with
        /// every edit.
        /// </summary>
        public int Id { get { return id; } }

        public Item Item { get { return item; } }

        #region Constructors

        /// <summary>
        /// Starts from a fresh default Item.
        /// </summary>
        public ItemView()
        {
            this.id = itemViewCnt++;
            this.item = new Item();
        }

        /// <summary>
        /// Wraps the given item as is. It is only replaced by a copy on the first edit through a
        /// setter.
        /// </summary>
        public ItemView(Item i)
        {
            this.id = itemViewCnt++;
            this.item = i;
        }
        #endregion

        #region Properties

        #region Name Property

        public String ItemName
        {
            get { return Item.Name; }
            set
            {
                // The order matters: copy first, then mark and change. Modified and the new value
                // then land on the copy, and only then are listeners told.
                item = Item.copy();
                Item.Modified = true;
                Item.Name = value;
                fireChangedEvent();
            }
        }

        #endregion
        #region Namespace Property

        public String Namespace
        {
            // A missing namespace reads as null rather than an empty string.
            get
            {
                if (Item.Namespace == null)
                    return null;
                return Item.Namespace.FullName;
            }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                // Only null or "" clears the namespace. Whitespace-only text still builds a new
                // Namespace from that text.
                if (value == null || value == "")
                    Item.Namespace = null;
                else
                    Item.Namespace = new HistoryData.Namespace(value);
                fireChangedEvent();
            }
        }
        #endregion

        #region StartDateTime Property

        public String StartDateTime
        {
            get
            {
                if (Item.Start == null)
                    return null;

                return Item.Start.Date;
            }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                // Clearing the start also clears DetailedChartStart. Setting a date reuses an
                // existing BigDateTime, so its calendar and reliability are kept, and a new one is
                // created only when none exists.
                if (value == null || value == "")
                {
                    Item.Start = null;
                    Item.DetailedChartStart = null;
                }
                else
                {
                    if (Item.Start == null)
                        Item.Start = new BigDateTime();
                    Item.Start.Date = value;
                }
                fireChangedEvent();
            }
        }

        #endregion
        #region ChartStartDateTime Property

        public String ChartStartDateTime
        {
            get
            {
                if (Item.DetailedChartStart == null)
                    return null;

                return Item.DetailedChartStart.Date;
            }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                if (value == null || value == "")
                {
                    Item.DetailedChartStart = null;
                }
                else
                {
                    if (Item.DetailedChartStart == null)
                    {
                        // A newly created chart start takes Start's calendar with SURE_CERTAIN
                        // reliability. With no start date it falls back to a default BigDateTime,
                        // and the date text is then applied to whichever object exists.
                        if (Item.Start != null)
                            Item.DetailedChartStart = new BigDateTime(0, Item.Start.Calender, BigDateTime.ReliabilityCategory.SURE_CERTAIN);
                        else
                            Item.DetailedChartStart = new BigDateTime();
                    }
                        
                    Item.DetailedChartStart.Date = value;
                }
                fireChangedEvent();
            }
        }

        #endregion
        #region StartDateTimeCalender Property

        public String StartDateTimeCalender
        {
            get 
            { 
                if (Item.Start == null)
                    return null;

                return HEConvert.ConvertCalenderTypeToString(Item.Start.Calender);
            }
            set 
            {
                item = Item.copy();
                Item.Modified = true;
                // Clearing the calendar clears the whole start date and its chart start, the same
                // as clearing StartDateTime.
                if (value == null || value == "")
                {
                    Item.Start = null;
                    Item.DetailedChartStart = null;
                }
                else
                {
                    if (Item.Start == null)
                        Item.Start = new BigDateTime();

                    Item.Start.Calender = HEConvert.ConvertStringToCalenderType(value);
                    // The chart start is given the same calendar, so both dates are read in one
                    // calendar. If no chart start exists, none is created here.
                    if (Item.DetailedChartStart != null)
                        Item.DetailedChartStart.Calender = Item.Start.Calender;
                }
                fireChangedEvent();
            }
        }

        #endregion
        #region StartDateTimeReliability Property

        public String StartDateTimeReliability
        {
            get
            {
                if (Item.Start == null)
                    return null;
                return HEConvert.ConvertToString(Item.Start.Reliability);
            }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                // Unlike the other setters, this one trims before testing, so "  " does not create
                // a start date. If no start date exists afterwards, the item is still copied and
                // marked Modified, but nothing is set and no event is raised.
                if (Item.Start == null && value != null && value.Trim() != "")
                    Item.Start = new BigDateTime();
                if (Item.Start != null)
                {
                    Item.Start.Reliability = HEConvert.ConvertToReliability(value);
                    fireChangedEvent();
                }
            }
        }

        #endregion

        #region EndDateTime Property

        /// <summary>
        /// The end-date properties below mirror the start-date ones, working on End and
        /// DetailedChartEnd.
        /// </summary>
        public String EndDateTime
        {
            get
            {
                if (Item.End == null)
                    return null;

                return Item.End.Date;
            }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                if (value == null || value == "")
                {
                    // Clearing the end also clears DetailedChartEnd. Setting a date reuses an
                    // existing End, so its calendar and reliability survive.
                    Item.End = null;
                    Item.DetailedChartEnd = null;
                }
                else
                {
                    if (Item.End == null)
                        Item.End = new BigDateTime();
                    Item.End.Date = value;
                }
                fireChangedEvent();
            }
        }

        #endregion
        #region ChartEndDateTime Property

        public String ChartEndDateTime
        {
            get
            {
                if (Item.DetailedChartEnd == null)
                    return null;

                return Item.DetailedChartEnd.Date;
            }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                if (value == null || value == "")
                {
                    Item.DetailedChartEnd = null;
                }
                else
                {
                    if (Item.DetailedChartEnd == null)
                    {
                        // A new chart end copies End's calendar with SURE_CERTAIN reliability, or
                        // is a default BigDateTime when there is no end date.
                        if (Item.End != null)
                            Item.DetailedChartEnd = new BigDateTime(0, Item.End.Calender, BigDateTime.ReliabilityCategory.SURE_CERTAIN);
                        else
                            Item.DetailedChartEnd = new BigDateTime();
                    }
                    Item.DetailedChartEnd.Date = value;
                }
                fireChangedEvent();
            }
        }

        #endregion
        #region EndDateTimeCalender Property

        public String EndDateTimeCalender
        {
            get
            {
                if (Item.End == null)
                    return null;

                return HEConvert.ConvertCalenderTypeToString(Item.End.Calender);
            }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                if (value == null || value == "")
                {
                    Item.End = null;
                    Item.DetailedChartEnd = null;
                }
                else
                {
                    if (Item.End == null)
                        Item.End = new BigDateTime();

                    Item.End.Calender = HEConvert.ConvertStringToCalenderType(value);
                    // Keeps the chart end on the same calendar as the end date.
                    if (Item.DetailedChartEnd != null)
                        Item.DetailedChartEnd.Calender = Item.End.Calender;
                }
                fireChangedEvent();
            }
        }

        #endregion
        #region EndDateTimeReliability Property

        public String EndDateTimeReliability
        {
            get
            {
                if (Item.End == null)
                    return null;
                return HEConvert.ConvertToString(Item.End.Reliability);
            }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                // Blank or whitespace text creates no end date. In that case the copy is still
                // marked Modified, but no event fires.
                if (Item.End == null && value != null && value.Trim() != "")
                    Item.End = new BigDateTime();
                if (Item.End != null)
                {
                    Item.End.Reliability = HEConvert.ConvertToReliability(value);
                    fireChangedEvent();
                }
            }
        }

        #endregion

        #region Description Property

        /// <summary>
        /// Description and the plain text properties after it (Links, Bibliography, Bibletexts,
        /// Author, Group, Image) store the value exactly as given, null included, using the same
        /// copy-then-notify pattern.
        /// </summary>
        public String Description
        {
            get
            {
                return Item.Description;
            }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                Item.Description = value;
                fireChangedEvent();
            }
        }

        #endregion
        #region Links Property

        public String Links
        {
            get
            {
                return Item.Links;
            }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                Item.Links = value;
                fireChangedEvent();
            }
        }

        #endregion
        #region Bibliography Property

        public String Bibliography
        {
            get
            {
                return Item.Bibliography;
            }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                Item.Bibliography = value;
                fireChangedEvent();
            }
        }

        #endregion
        #region Bibletexts Property

        public String Bibletexts
        {
            get
            {
                return Item.Bibletexts;
            }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                Item.Bibletexts = value;
                fireChangedEvent();
            }
        }

        #endregion
        #region Author Property

        public String Author
        {
            get
            {
                return Item.Author;
            }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                Item.Author = value;
                fireChangedEvent();
            }
        }

        #endregion
        #region Group Property

        public String Group
        {
            get
            {
                return Item.Group;
            }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                Item.Group = value;
                fireChangedEvent();
            }
        }

        #endregion
        #region Level Property

        public String Level
        {
            get
            {
                // An empty item at level 1 shows a blank cell. For example, an empty item at level
                // 1 gives "", an empty item at level 3 gives "3", and a filled item at level 1
                // gives "1".
                if (Item.isEmpty() && Item.Level == 1)
                    return "";
                return Item.Level.ToString();
            }
            set
            {
                // int.Parse throws on null, empty or non-numeric text, for example when a blank
                // cell is committed. It runs first, so such text leaves the item as it was.
                int level = int.Parse(value);
                item = Item.copy();
                Item.Modified = true;
                Item.Level = level;
                fireChangedEvent();
            }
        }

        #endregion
        #region ImageAvailable Property

        //readonly
        public String ImageAvailable
        {
            // Shows "X" when the item reports an image and "" otherwise.
            get
            {
                String s = "";
                if (Item.ImageAvailable)
                {
                    s = "X";
                }
                return s;
            }
            // Assignments are ignored: there is no copy, no Modified flag and no event, so the
            // flag can only change through the Item itself.
            set
            {
            }
        }

        #endregion
        #region Image Property
        public String Image
        {            
            get
            {
                return Item.Image;
           }
            set
            {
                item = Item.copy();
                Item.Modified = true;
                Item.Image = value;
                fireChangedEvent();
            }
        }

        #endregion

        #region DisplayInformation Property

        public String DisplayInformation
        {
            get
            {
                // Read-only text made of the item's own display text, a CRLF, the translated word
                // "Status" and a verdict. An item that is OK or empty shows "OK". Any other item
                // shows "ERROR, " followed by reasonForNotOk(), for example "...\r\nStatus: ERROR,
                // <reason>".
                return Item.DisplayInformation 
                + "\r\n" + Config.Instance.Translator.translate("Status") + ": "
                    + (Item.isOk() || Item.isEmpty() ? "OK" : "ERROR, " + Item.reasonForNotOk());
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// A null list gives null, not an empty list. Each item gets a new view and therefore a new
        /// id, and the items are wrapped without copying.
        /// </summary>
        public static IList<ItemView> convertToItemViews(IList<Item> list)
        {
            if (list == null)
                return null;

            IList<ItemView> result = new List<ItemView>();
            foreach (Item i in list)
            {
                result.Add(new ItemView(i));
            }
            return result;
        }

        /// <summary>
        /// Null rows and rows without an Item are skipped, so three rows with one null give two
        /// items. Each row's current Item is returned, so copies made by edits are what is
        /// collected.
        /// </summary>
        public static IList<Item> convertToItems(IList<ItemView> rows)
        {
            if (rows == null)
                return null;
            
            IList<Item> result = new List<Item>();
            foreach (ItemView i in rows)
            {
                if (i != null && i.Item != null)
                    result.Add(i.Item);
            }
            return result;
        }
    }
}
