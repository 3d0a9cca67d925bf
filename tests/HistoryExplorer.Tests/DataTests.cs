/*
 * Runs xUnit checks on the data layer: item lists edited through ItemBindingListManager with undo,
 * redo and filters, ItemView edits, XML, spreadsheet and folder import and save, BigDateTime
 * parsing and ordering, item validity, filters, area names and clipboard formats. File tests work
 * on copies from TestEnv.copyOfData. Small helpers build items and managers in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using HistoryData;
using HistoryUtils;
using Xunit;

namespace HistoryExplorer.Tests
{
    public class DataTests
    {
        /// <summary>
        /// A static constructor runs once, before the first test in this class uses a member.
        /// </summary>
        static DataTests() { TestEnv.newFolder(); }

        /// <summary>
        /// Both helpers give sure-certain dates, one in the AD calendar and one in BetterThanBC.
        /// </summary>
        static BigDateTime ad(string date) { return new BigDateTime(date, BigDateTime.CalenderType.AD, BigDateTime.ReliabilityCategory.SURE_CERTAIN); }
        static BigDateTime bc(string date) { return new BigDateTime(date, BigDateTime.CalenderType.BetterThanBC, BigDateTime.ReliabilityCategory.SURE_CERTAIN); }

        /// <summary>
        /// A null start leaves Start unset and a null ns leaves Namespace unset, and the level
        /// defaults to 1, so tests can build incomplete items.
        /// </summary>
        static Item item(string name, string start, string ns = null, int level = 1)
        {
            Item i = new Item(new ItemMetaInformation());
            i.Name = name;
            i.Start = start == null ? null : ad(start);
            i.Namespace = ns == null ? null : new Namespace(ns);
            i.Level = level;
            return i;
        }

        /// <summary>
        /// The BindingSource is bound to the manager's BindingList after construction, which is how
        /// a form would use the list.
        /// </summary>
        static ItemBindingListManager manager(params Item[] items)
        {
            BindingSource bs = new BindingSource();
            ItemBindingListManager m = new ItemBindingListManager(bs, items, new ItemMetaInformation());
            bs.DataSource = m.BindingList;
            return m;
        }

        /// <summary>
        /// Joins the names from copyList in list order, so "A,B,C" spells out the current order.
        /// </summary>
        static string names(ItemBindingListManager m)
        {
            List<string> n = new List<string>();
            foreach (Item i in m.copyList())
                n.Add(i.Name);
            return string.Join(",", n.ToArray());
        }

        [Fact]
        public void ListManagerInsertsRemovesMovesFiltersUndoesAndRedoes()
        {
            ItemBindingListManager m = manager(item("A", "1500"), item("B", "1600", null, 2), item("C", "1700"));
            // Inserting at index 1 grows the list from three items to four. Removing
            // BindingList[1], the new item, gives "A,B,C" again.
            m.insertNewAt(1);
            Assert.Equal(",", names(m).Substring(1, 1));
            Assert.Equal(4, m.copyList().Count);
            m.remove(new List<ItemView> { m.BindingList[1] });
            Assert.Equal("A,B,C", names(m));
            // moveDown on A swaps it with B to give "B,A,C". moveUp on index 2 (C) swaps it with A
            // to give "B,C,A".
            m.moveDown(new List<ItemView> { m.BindingList[0] });
            Assert.Equal("B,A,C", names(m));
            m.moveUp(new List<ItemView> { m.BindingList[2] });
            Assert.Equal("B,C,A", names(m));
            Assert.True(m.Modified);

            // Level 1 hides B, which is level 2, leaving C and A. A rename through row 0 of the
            // filtered view changes C in the full list.
            m.Filter = new LevelFilter(1);
            Assert.Equal(2, m.BindingList.Count);
            m.BindingList[0].ItemName = "C2";
            Assert.Equal("B,C2,A", names(m));

            // The first Undo reverts the rename and the second reverts moveUp. Redo applies moveUp
            // again, and clearing the filter shows all three rows.
            m.Undo();
            Assert.Equal("B,C,A", names(m));
            m.Undo();
            Assert.Equal("B,A,C", names(m));
            m.Redo();
            Assert.Equal("B,C,A", names(m));
            m.Filter = null;
            Assert.Equal(3, m.BindingList.Count);
        }

        [Fact]
        public void ItemViewSettersEditACopyAndKeepTheCalendarOfTheStart()
        {
            // The start is set to BetterThanBC so the check can see which calendar the new chart
            // start takes.
            Item original = item("A", "1500");
            original.Start.Calender = BigDateTime.CalenderType.BetterThanBC;
            ItemView iv = new ItemView(original);
            Item changed = null;
            iv.ItemChangedEvent += delegate(Item i) { changed = i; };

            // The setter raises ItemChangedEvent with iv.Item, a different object from original,
            // and original's DetailedChartStart stays null.
            iv.ChartStartDateTime = "1400";
            Assert.Same(iv.Item, changed);
            Assert.NotSame(original, iv.Item);
            Assert.Null(original.DetailedChartStart);
            Assert.True(iv.Item.Modified);
            Assert.Equal(BigDateTime.CalenderType.BetterThanBC, iv.Item.DetailedChartStart.Calender);

            // The calendar is chosen by its display name, taken from CalenderNames at the index of
            // the enum value.
            iv.EndDateTimeCalender = BigDateTime.CalenderNames[(int)BigDateTime.CalenderType.AD];
            Assert.Equal(BigDateTime.CalenderType.AD, iv.Item.End.Calender);
            iv.Namespace = "X.Y";
            Assert.Equal("X.Y", iv.Namespace);
            // An empty string clears both Start and DetailedChartStart.
            iv.StartDateTime = "";
            Assert.Null(iv.Item.Start);
            Assert.Null(iv.Item.DetailedChartStart);
        }

        [Fact]
        public void XmlFileIsReadChangedSavedAndReadBackEqual()
        {
            // sample.xml holds three items. ImageBase is the images folder next to the file, and
            // the second item has area Rom and a BC start with GuessedMax.
            string file = TestEnv.copyOfData("sample.xml");
            XmlData data = new XmlData(file);
            Assert.Equal("Beispiel", data.Information.Title);
            Assert.Equal(3, data.AllItems.Count);
            Assert.Equal(Path.Combine(Path.GetDirectoryName(file), "images"), data.Information.ImageBase);
            Item caesar = data.AllItems[1];
            Assert.Equal("Rom", caesar.Namespace.FullName);
            Assert.Equal(BigDateTime.CalenderType.BetterThanBC, caesar.Start.Calender);
            Assert.Equal(BigDateTime.ReliabilityCategory.GuessedMax, caesar.Start.Reliability);

            ItemBindingListManager m = manager(new List<Item>(data.AllItems).ToArray());
            m.BindingList[0].Description = "geändert";
            // With the text filter on, row 0 is the second item, so the level string "4" lands on
            // that item.
            m.Filter = new TextFilter("caesar");
            m.BindingList[0].Level = "4";
            // Copying the edited list back marks the data modified, and save clears the mark.
            data.AllItems = m.copyList();
            Assert.True(data.isModified());
            data.save();
            Assert.False(data.isModified());

            // A reread file must serialize to the same XML as the saved items.
            XmlData back = new XmlData(file);
            Assert.Equal(StringXMLData.convertToXMLString(data.AllItems), StringXMLData.convertToXMLString(back.AllItems));
            Assert.Equal("geändert", back.AllItems[0].Description);
            Assert.Equal(4, back.AllItems[1].Level);
            Assert.Equal("1.0", back.Information.Version);
        }

        [Fact]
        public void SpreadsheetIsReadAndConvertedToXml()
        {
            string file = TestEnv.copyOfData("sample.xlsx");
            // A null type makes GetImporter choose the importer from the file, and here the type
            // comes out as "xlsx". The first row is a BC start dated "63", and the third row has
            // no area.
            Importer sheet = DataManager.GetImporter(null, file);
            Assert.Equal("xlsx", sheet.Type);
            Assert.Equal(3, sheet.AllItems.Count);
            Assert.Equal("Augustus", sheet.AllItems[0].Name);
            Assert.Equal(BigDateTime.CalenderType.BetterThanBC, sheet.AllItems[0].Start.Calender);
            Assert.Equal("63", sheet.AllItems[0].Start.Date);
            Assert.Equal(2, sheet.AllItems[1].Level);
            Assert.Null(sheet.AllItems[2].Namespace);

            // The spreadsheet importer feeds an XmlData at the .xml path, and that file is read
            // back through Resource.
            XmlData xml = new XmlData(sheet, Path.ChangeExtension(file, ".xml"));
            xml.save();
            Assert.Equal("Karl der Große", new XmlData(xml.Resource).AllItems[1].Name);
        }

        [Fact]
        public void FolderOpensAsOneGroupAndSavesOnlyModifiedFiles()
        {
            string file = TestEnv.copyOfData("sample.xml");
            string folder = Path.GetDirectoryName(file);
            File.Copy(Path.Combine(TestEnv.DataFolder, "sample.xlsx"), Path.Combine(folder, "sheet.xlsx"));
            File.WriteAllText(Path.Combine(folder, "readme.txt"), "not data");

            // The folder holds an XML file, a spreadsheet and a text file. Only the first two get
            // file importers, and 3 + 3 gives six items.
            Importer dir = DataManager.GetImporter("dir", folder);
            Assert.True(dir.IsGroupImporter);
            Assert.Equal(folder, dir.WorkingDirectory);
            Assert.Equal(2, dir.FileImporters.Count);
            Assert.Equal(6, dir.AllItems.Count);
            Assert.False(dir.isModified());

            // The Modified flag is set by hand, and the group reports modified from its file
            // importer. Save writes the name back to sample.xml.
            dir.FileImporters[0].AllItems[0].Name = "Martin Luther";
            dir.FileImporters[0].AllItems[0].Modified = true;
            Assert.True(dir.isModified());
            dir.save();
            Assert.Equal("Martin Luther", new XmlData(file).AllItems[0].Name);

            ((DirectoryImporter)dir).RemoveImporter(dir.FileImporters[1]);
            // Removing the spreadsheet importer takes its three items out of AllItems.
            Assert.Equal(3, dir.AllItems.Count);
        }

        [Fact]
        public void DatesAreReadAndOrderedAcrossCalendars()
        {
            // Dates can be a year, month.year or day.month.year. 29.2.1600 is valid because 1600
            // divides by 400, and 29.2.1700 is not because 1700 divides by 100 only. Text that is
            // not a date is kept as Date but is invalid.
            Assert.True(ad("1500").IsValid);
            Assert.True(ad("3.1500").IsValid);
            Assert.True(ad("29.2.1600").IsValid);
            Assert.False(ad("29.2.1700").IsValid);
            Assert.False(ad("13.1500").IsValid);
            Assert.False(ad("irgendwann").IsValid);
            Assert.Equal("irgendwann", ad("irgendwann").Date);

            // Larger BC years come first, 1 BC comes before AD 1, and Min and Max lie beyond
            // ±100000.
            Assert.True(bc("100") < bc("44"));
            Assert.True(bc("1") < ad("1"));
            Assert.True(ad("1.1500") < ad("2.1500"));
            Assert.True(ad("2.1.1500") > ad("1.1.1500"));
            Assert.True(BigDateTime.Min < bc("100000"));
            Assert.True(BigDateTime.Max > ad("100000"));
        }

        [Fact]
        public void TodayAndNowAreTheCurrentDate()
        {
            // "heute" gives today, and "jetzt" is flagged as now. Today falls between last year
            // and next year.
            BigDateTime today = ad("heute");
            Assert.True(today.IsValid && today.DateIsToday && !today.DateIsNow);
            Assert.True(ad("jetzt").DateIsNow);
            Assert.True(today > ad(DateTime.Now.Year - 1 + ""));
            Assert.True(today < ad(DateTime.Now.Year + 1 + ""));
        }

        [Fact]
        public void PeriodMiddleIsTheMiddleOfTheNamedPeriod()
        {
            // The middle of a year is 1 July. April has 30 days, so its middle is the 15th, and
            // March has 31, so its middle is the 16th. A full date is its own middle.
            Assert.Equal("1.7.1500", ad("1500").getPeriodMiddle(0, true).Date);
            Assert.Equal("15.4.1500", ad("4.1500").getPeriodMiddle(0, true).Date);
            Assert.Equal("16.3.1500", ad("3.1500").getPeriodMiddle(0, true).Date);
            Assert.Equal("4.5.1500", ad("4.5.1500").getPeriodMiddle(0, true).Date);
            // A BC period keeps its calendar, and without a calendar suffix it shows as "1.7.44".
            BigDateTime bcMiddle = bc("44").getPeriodMiddle(0, true);
            Assert.Equal(BigDateTime.CalenderType.BetterThanBC, bcMiddle.Calender);
            bcMiddle.PreferedDisplayFormat = BigDateTime.DisplayFormat.without_calender;
            Assert.Equal("1.7.44", bcMiddle.DisplayText);
        }

        [Fact]
        public void IsOkNeedsNameAndValidStartAndNoEndBeforeStart()
        {
            // An end equal to the start is allowed. An end at 1499, at 1600 BC, or that cannot be
            // read makes the item not OK, and so does an unreadable DetailedChartStart.
            Item i = item("A", "1500");
            Assert.True(i.isOk());
            Assert.Equal("", i.reasonForNotOk());
            i.End = ad("1500");
            Assert.True(i.isOk());
            i.End = ad("1499");
            Assert.False(i.isOk());
            i.End = bc("1600");
            Assert.False(i.isOk());
            i.End = ad("x");
            Assert.False(i.isOk());
            i.End = null;
            i.DetailedChartStart = ad("y");
            Assert.False(i.isOk());

            // A missing name and a missing start give different reasons. Only a blank new Item
            // counts as empty.
            Item noName = item("", "1500");
            Item noStart = item("B", null);
            Assert.NotEqual(noName.reasonForNotOk(), noStart.reasonForNotOk());
            Assert.False(noStart.isOk());
            Assert.True(new Item().isEmpty());
            Assert.False(noStart.isEmpty());
        }

        [Fact]
        public void FiltersPassOnlyMatchingItems()
        {
            Item luther = item("Luther", "1483", "Kirche.Reformation", 1);
            luther.End = ad("1546");
            Item caesar = item("Caesar", "100", "Rom", 2);
            caesar.Start.Calender = BigDateTime.CalenderType.BetterThanBC;
            Item free = item("Ohne", "1969", null, 3);
            free.Description = "Mondlandung";

            // LevelFilter matches the exact level, so level 3 fails where 2 is asked for.
            Assert.True(new LevelFilter(2).itemIsOK(caesar));
            Assert.False(new LevelFilter(2).itemIsOK(free));

            // The time filter passes an item whose span 1483–1546 overlaps 1540–1600. Caesar in
            // 100 BC falls outside it, and so does an item with no date.
            TimeFilter t = new TimeFilter(ad("1540"), ad("1600"));
            Assert.True(t.itemIsOK(luther));
            Assert.False(t.itemIsOK(caesar));
            Assert.True(new TimeFilter(bc("101"), ad("1")).itemIsOK(caesar));
            Assert.False(new TimeFilter(ad("1547"), BigDateTime.Max).itemIsOK(luther));
            Assert.False(t.itemIsOK(item("ohne Datum", null)));

            // Deselecting Rom and the empty area rejects Caesar and also the item that has no
            // area.
            NamespaceCollection deselected = new NamespaceCollection(false);
            deselected.addNamespace(new Namespace("Rom"));
            deselected.addNamespace(new Namespace(""));
            NamespaceFilter nf = new NamespaceFilter(deselected);
            Assert.True(nf.itemIsOK(luther));
            Assert.False(nf.itemIsOK(caesar));
            Assert.False(nf.itemIsOK(free));

            // Text matching ignores case and looks at the description ("Mondlandung") and the area
            // ("Reformation").
            Assert.True(new TextFilter("MOND").itemIsOK(free));
            Assert.True(new TextFilter("reform").itemIsOK(luther));
            Assert.False(new TextFilter("mond").itemIsOK(luther));

            // Every sub-filter must pass: Caesar is level 2 and contains "a", while Ohne fails the
            // level.
            ComplexFilter cf = new ComplexFilter();
            cf.Filters.Add(new LevelFilter(2));
            cf.Filters.Add(new TextFilter("a"));
            Assert.True(cf.itemIsOK(caesar));
            Assert.False(cf.itemIsOK(free));
        }

        [Fact]
        public void AreaNamesHaveParentsAndOneKeyPerArea()
        {
            // Dot and bracket forms of a name convert both ways. The parent chain runs
            // Kirche.Reformation, then Kirche, then null.
            Namespace ns = new Namespace("Kirche.Reformation.Luther");
            Assert.Equal("Luther", ns.Name);
            Assert.Equal("[Kirche][Reformation][Luther]", ns.FullNameBrackets);
            Assert.Equal("Kirche.Reformation", ns.Parent.FullName);
            Assert.Null(ns.Parent.Parent.Parent);
            Assert.Equal(ns.FullName, new Namespace(ns.FullNameBrackets).FullName);
            Assert.Equal("", new Namespace("[]").Name);

            ItemCollection ic = new ItemCollection { item("a", "1", "Kirche.Reformation"), item("b", "1", "Kirche.Reformation"), item("c", "1", null, 3) };
            // getLevels gives each level once, here 1 and 3. Passing true also counts the item
            // with no area, and addMissingNamespaces adds the missing parent Kirche.
            Assert.Equal(new List<int> { 1, 3 }, ic.getLevels());
            Assert.Single(ic.getNamespaces(false).Namespaces);
            NamespaceCollection all = ic.getNamespaces(true);
            Assert.Equal(2, all.Namespaces.Count);
            all.addMissingNamespaces();
            Assert.Equal(3, all.Namespaces.Count);
            Assert.Equal(2, new List<Namespace>(all.RootNamespaces).Count);
            // Removing Kirche from the copy leaves the original collection at three.
            NamespaceCollection copy = all.copy();
            copy.removeNamespace(new Namespace("[Kirche]"));
            Assert.Equal(2, copy.Namespaces.Count);
            Assert.Equal(3, all.Namespaces.Count);
        }

        [Fact]
        public void ClipboardFormatsRoundTrip()
        {
            // Quotes in the name, a BC end with unknown reliability and an image string all have
            // to survive the round trip.
            Item luther = item("Luther \"M\"", "10.11.1483", "Kirche.Reformation");
            luther.End = bc("5");
            luther.End.Reliability = BigDateTime.ReliabilityCategory.unknown;
            luther.Image = Item.ToImageString("luther.jpg", 100, 80);
            IList<Item> items = new List<Item> { luther, item("Caesar", "100") };
            ItemMetaInformation info = new ItemMetaInformation();

            // The XML round trip gives the same text and assigns the given ItemMetaInformation to
            // every item.
            IList<Item> back = StringXMLData.convertXMLStringToItems(StringXMLData.convertToXMLString(items), info);
            Assert.Equal(StringXMLData.convertToXMLString(items), StringXMLData.convertToXMLString(back));
            Assert.Same(info, back[0].Information);
            Assert.Equal(BigDateTime.ReliabilityCategory.unknown, back[0].End.Reliability);
            Assert.Equal("luther.jpg", Item.ToImageFileName(back[0].Image));

            // The CSV has a header line and one line per item, with doubled quotes and ";" between
            // fields. Plain text is each DisplayText followed by CRLF.
            string[] csv = StringXMLData.convertToCSVString(items).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(3, csv.Length);
            Assert.StartsWith("\"Luther \"\"M\"\"\";", csv[1]);
            Assert.Equal(luther.DisplayText + "\r\n" + items[1].DisplayText + "\r\n", StringXMLData.convertToString(items));
        }
    }
}
