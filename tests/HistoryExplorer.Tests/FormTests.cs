/*
 * Drives the main window, its editor panel and its dialogs through controls looked up by name, and
 * checks opening, converting, editing, filtering, downloading, saving, printing and licence
 * behaviour against copies of the sample data. openEditor is the shared entry point: it installs
 * an importer, shows the main form, opens the editor panel and returns it. tabControl and
 * openFileInEditor build on it, and JobTests reuses them too. A dialog is handled by a delegate
 * registered with Ui.answer before the click that opens it. Each test works in a fresh folder and
 * closes its main form at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HistoryData;
using HistoryUtils;
using Xunit;

namespace HistoryExplorer.Tests
{
    /// <summary>
    /// Every class in the "server" collection shares one StubServer and runs one after another.
    /// This matters because the tests change static state such as Config.Instance and
    /// DataManager.Importer.
    /// </summary>
    [Collection("server")]
    public class FormTests
    {
        /// <summary>
        /// Asking for the StubServer ties the class to the shared fixture. TestEnv.newFolder then
        /// gives each test its own working folder.
        /// </summary>
        public FormTests(StubServer server)
        {
            TestEnv.newFolder();
        }

        /// <summary>The main window with importer in use and its editor panel open.</summary>
        internal static EditorPanel openEditor(Importer importer, out MainForm mainForm)
        {
            // The warning of the temporary licence is shown once per run; the licence test looks at the buttons.
            typeof(EditorPanel).GetField("WarnNoSave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, true);
            // The static WarnNoSave is set before the form is built, so the warning counts as
            // already shown and no dialog blocks the test.
            mainForm = new MainForm();
            DataManager.Importer = importer;
            mainForm.Show();
            // Opens the editor panel as the Edit button would, using the importer set just before.
            mainForm.ButtonEditClick(null, null);
            // Lets pending window messages run so the new panel is in place before the controls
            // are searched.
            Application.DoEvents();
            // Only direct children of the main form are searched. If there is no EditorPanel among
            // them, the method throws.
            foreach (Control c in mainForm.Controls)
                if (c is EditorPanel)
                    return (EditorPanel)c;
            throw new InvalidOperationException("no editor panel");
        }

        internal static Control tabControl(EditorPanel panel, int tab)
        {
            // Returns the first control of the given tab page. Depending on the data, that control
            // is an Editor or a conversion panel, as the tests below check.
            return Ui.get<TabControl>(panel, "tabControlEditors").TabPages[tab].Controls[0];
        }

        internal static Editor openFileInEditor(string file, out MainForm mainForm)
        {
            // Opens a single XML file, so tab 0 holds its Editor.
            return (Editor)tabControl(openEditor(DataManager.GetImporter("xml", file), out mainForm), 0);
        }

        static string names(Editor editor)
        {
            // Collects the names in grid order and skips rows without a bound item, such as the
            // new-row line. An empty name leaves an empty segment, so a blank row inserted before
            // row 1 gives "Luther,,Caesar,Mondlandung".
            List<string> n = new List<string>();
            foreach (DataGridViewRow row in Ui.get<DataGridView>(editor, "dataGridViewItem").Rows)
                if (row.DataBoundItem != null)
                    n.Add(((ItemView)row.DataBoundItem).ItemName);
            return string.Join(",", n.ToArray());
        }

        static void pressKey(Editor editor, Keys keys)
        {
            Message m = new Message();
            // Calls ProcessCmdKey directly with an empty Message, so the shortcut handling runs
            // without real keyboard input.
            Ui.call(editor, "ProcessCmdKey", m, keys);
        }

        [Fact]
        public void OpenFilesOpensARecentFileAndARecentFolder()
        {
            string file = TestEnv.copyOfData("sample.xml");
            string folder = TestEnv.newFolder();
            File.Copy(file, Path.Combine(folder, "a.xml"));
            Config.Instance.addEntryToRecentFilesList(folder);
            Config.Instance.addEntryToRecentFilesList(file);
            MainForm mf = new MainForm();

            // The file was added to the recent list last, so entry 0 is the file and entry 1 is
            // the folder, as the assertions expect.
            foreach (int entry in new[] { 0, 1 })
            {
                Ui.answer(delegate(Form f)
                {
                    Ui.get<ListView>(f, "listViewHistory").Items[entry].Selected = true;
                    Ui.click(f, "OKClick");
                });
                Assert.True(mf.selectFileClick());
                Assert.Equal(entry == 0 ? file : folder, DataManager.Importer.Resource);
                Assert.Equal(entry == 0 ? "xml" : "dir", Config.Instance.ImporterType);
                // Both cases give three items, because the folder holds only a copy of the same
                // sample file.
                Assert.Equal(3, DataManager.Importer.AllItems.Count);
            }
            mf.Close();
        }

        [Fact]
        public void FolderGetsATabPerFileAndTheSheetIsConvertedToXml()
        {
            string folder = Path.GetDirectoryName(TestEnv.copyOfData("sample.xml"));
            File.Copy(Path.Combine(TestEnv.DataFolder, "sample.xlsx"), Path.Combine(folder, "sample.xlsx"));
            MainForm mf;
            EditorPanel panel = openEditor(DataManager.GetImporter("dir", folder), out mf);
            // With a sheet beside the XML file, tab 0 is the converter and tab 1 the editor of the
            // XML file.
            ConvertXlsToXml convert = Assert.IsType<ConvertXlsToXml>(tabControl(panel, 0));
            Assert.IsType<Editor>(tabControl(panel, 1));

            List<string> messages = new List<string>();
            // Answers the confirmation box with OK and records its text. Assert.Single then checks
            // that exactly one message was shown.
            Ui.answer(Ui.message(messages, DialogResult.OK));
            Ui.click(convert, "ButtonConvertXlsToXmlClick");
            Assert.Single(messages);
            // After conversion the sheet has replaced sample.xml. The tabs are rebuilt, so tab 0
            // becomes an Editor whose first row comes from the sheet, and the importer holds only
            // one file.
            Assert.Equal(3, new XmlData(Path.Combine(folder, "sample.xml")).AllItems.Count);
            Assert.Equal("Augustus", names(Assert.IsType<Editor>(tabControl(panel, 0))).Split(',')[0]);
            Assert.Equal(new[] { "sample.xml" }, DataManager.Importer.FileImporters.Select(i => Path.GetFileName(i.Resource)).ToArray());
            mf.Close();
        }

        [Fact]
        public void DiscardReloadsTheFileAndLeavesNothingModified()
        {
            MainForm mf;
            Editor editor = openFileInEditor(TestEnv.copyOfData("sample.xml"), out mf);
            // Changes both a grid entry and the file information, so discarding has to reload both
            // of them from disk.
            editor.ItemBindingListManager.BindingList[0].ItemName = "geändert";
            DataManager.Importer.Information.Title = "neu";
            DataManager.Importer.Information.Modified = true;
            Ui.answer(Ui.message(new List<string>(), DialogResult.OK));
            Ui.click(editor, "ButtonDiscardClick");
            Assert.Equal("Luther,Caesar,Mondlandung", names(editor));
            // The title returns to the value stored in the sample file.
            Assert.Equal("Beispiel", DataManager.Importer.Information.Title);
            Assert.False(editor.ItemBindingListManager.Modified);
            mf.Close();
        }

        [Fact]
        public void EditorAddsDeletesMovesUndoesAndRedoes()
        {
            MainForm mf;
            Editor editor = openFileInEditor(TestEnv.copyOfData("sample.xml"), out mf);
            DataGridView grid = Ui.get<DataGridView>(editor, "dataGridViewItem");
            Assert.Equal("Luther,Caesar,Mondlandung", names(editor));

            // Trace: inserting before row 1 adds a blank row, and deleting it restores the list.
            // Moving row 0 down gives Caesar,Luther,Mondlandung, and moving row 2 up gives
            // Caesar,Mondlandung,Luther.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Ui.click(editor, "ButtonAddBeforeClick");
            Assert.Equal("Luther,,Caesar,Mondlandung", names(editor));
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Ui.click(editor, "ButtonDeleteClick");
            Assert.Equal("Luther,Caesar,Mondlandung", names(editor));
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Ui.click(editor, "ButtonDownClick");
            Assert.Equal("Caesar,Luther,Mondlandung", names(editor));
            grid.CurrentCell = grid.Rows[2].Cells[0];
            Ui.click(editor, "ButtonUpClick");
            Assert.Equal("Caesar,Mondlandung,Luther", names(editor));

            // Two undos revert the up move and then the down move, and one redo reapplies the down
            // move. The list then still differs from the file, so Modified stays true.
            pressKey(editor, Keys.Control | Keys.Z);
            Assert.Equal("Caesar,Luther,Mondlandung", names(editor));
            pressKey(editor, Keys.Control | Keys.Z);
            Assert.Equal("Luther,Caesar,Mondlandung", names(editor));
            pressKey(editor, Keys.Control | Keys.Y);
            Assert.Equal("Caesar,Luther,Mondlandung", names(editor));
            Assert.True(editor.ItemBindingListManager.Modified);
            mf.Close();
        }

        [Fact]
        public void DeleteKeyClearsTheSelectedCellsAndResetsTheLevel()
        {
            MainForm mf;
            Editor editor = openFileInEditor(TestEnv.copyOfData("sample.xml"), out mf);
            DataGridView grid = Ui.get<DataGridView>(editor, "dataGridViewItem");
            // The current cell is Level, with Author and Description of the same row also
            // selected. Delete must clear the selected cells and reset Level to "1", while the
            // unselected name stays unchanged.
            grid.CurrentCell = grid.Rows[1].Cells["Level"];
            grid.Rows[1].Cells["Author"].Selected = true;
            grid.Rows[1].Cells["Description"].Selected = true;
            grid.Focus();
            pressKey(editor, Keys.Delete);
            ItemView caesar = (ItemView)grid.Rows[1].DataBoundItem;
            Assert.Equal("1", caesar.Level);
            Assert.Equal("", caesar.Description ?? "");
            Assert.Equal("Caesar", caesar.ItemName);

            // A level cell left blank is refused, and the entry stays as it was.
            Item before = caesar.Item;
            // Commits an empty Level through the editing control. The assertions expect the same
            // Item object and the old level, meaning the edit was refused.
            grid.BeginEdit(true);
            grid.EditingControl.Text = "";
            grid.EndEdit();
            Assert.Same(before, caesar.Item);
            Assert.Equal("1", caesar.Level);
            mf.Close();
        }

        [Fact]
        public void EditorFiltersByLevelTimeAreaAndTextAndClears()
        {
            MainForm mf;
            Editor editor = openFileInEditor(TestEnv.copyOfData("sample.xml"), out mf);

            // Ctrl+Z in a filter field is no undo of the entries.
            DataGridView grid = Ui.get<DataGridView>(editor, "dataGridViewItem");
            // Changes a name, moves focus into a filter text box and presses Ctrl+Z. The name must
            // survive, because the undo belongs to the text box and not to the grid. The next line
            // restores the name.
            grid.Rows[0].Cells["ItemName"].Value = "Martin Luther";
            Ui.get<TextBox>(editor, "textBoxText").Focus();
            pressKey(editor, Keys.Control | Keys.Z);
            Assert.Equal("Martin Luther,Caesar,Mondlandung", names(editor));
            grid.Rows[0].Cells["ItemName"].Value = "Luther";

            // Level 2 keeps the first two rows. A level that is not a number ("zwei") applies no
            // level filter, so all three rows show.
            Ui.get<ComboBox>(editor, "filterLevel").Text = "2";
            Ui.click(editor, "ButtonFilterClick");
            Assert.Equal("Luther,Caesar", names(editor));
            Ui.get<ComboBox>(editor, "filterLevel").Text = "zwei";
            Ui.click(editor, "ButtonFilterClick");
            Assert.Equal("Luther,Caesar,Mondlandung", names(editor));
            Ui.click(editor, "ClearFilterClick");

            // A start year of 1500 in the AD calendar keeps only the entries from then on.
            Ui.get<TextBox>(editor, "yearFrom").Text = "1500";
            Ui.get<ComboBox>(editor, "calenderFrom").Text = BigDateTime.AfterChristShortString;
            Ui.click(editor, "ButtonFilterClick");
            Assert.Equal("Luther,Mondlandung", names(editor));
            Ui.click(editor, "ClearFilterClick");

            // The upper-case search word still finds one entry, so the text filter ignores case.
            Ui.get<TextBox>(editor, "textBoxText").Text = "REFORMATOR";
            Ui.click(editor, "ButtonFilterClick");
            Assert.Equal("Luther", names(editor));
            Ui.click(editor, "ClearFilterClick");
            Assert.Equal("Luther,Caesar,Mondlandung", names(editor));

            // The area dialog is answered with every top node checked except "Rom", which hides
            // the entry in that area.
            Ui.answer(delegate(Form f)
            {
                TreeView areas = Ui.get<TreeView>(f, "areaView");
                foreach (TreeNode node in areas.Nodes)
                    node.Checked = node.Text != "Rom";
                Ui.click(f, "AreaOkClick");
            });
            Ui.click(editor, "FilterAreasClick");
            Assert.Equal("Luther,Mondlandung", names(editor));
            mf.Close();
        }

        [Fact]
        public void EditorRenamesAnAreaAndTheAreasBelowItFromTheGridsMenu()
        {
            MainForm mf;
            Editor editor = openFileInEditor(TestEnv.copyOfData("sample.xml"), out mf);
            DataGridView grid = Ui.get<DataGridView>(editor, "dataGridViewItem");
            // Row 2 gets an area that begins with the same letters as "Kirche" but is not below
            // it. The rename must therefore match whole area names, not text prefixes.
            editor.ItemBindingListManager.BindingList[2].Namespace = "Kirchenmusik";
            grid.CurrentCell = grid.Rows[0].Cells[0];
            List<string> messages = new List<string>();
            string suggested = null;
            Ui.answer(delegate(Form f)
            {
                RenameCategory rename = (RenameCategory)f;
                // Records the name the dialog suggests, which is the full area of the current row
                // 0, and then renames its parent "Kirche".
                suggested = rename.OldName;
                rename.OldName = "Kirche";
                rename.NewName = "Glaube";
                f.DialogResult = DialogResult.OK;
            }, Ui.message(messages));
            grid.ContextMenuStrip.Items["renameToolStripMenuItem"].PerformClick();
            Assert.Equal("Kirche.Reformation", suggested);
            Assert.Equal("Glaube.Reformation", ((ItemView)grid.Rows[0].DataBoundItem).Namespace);
            Assert.Equal("Kirchenmusik", ((ItemView)grid.Rows[2].DataBoundItem).Namespace);
            Assert.Single(messages);
            mf.Close();
        }

        [Fact]
        public void AddInAFileWithoutEntriesAddsOneEntry()
        {
            string file = Path.Combine(TestEnv.newFolder(), "leer.xml");
            // The file has an information block but no items at all.
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><historydata><information><title>Leer</title></information></historydata>");
            MainForm mf;
            Editor editor = openFileInEditor(file, out mf);
            // Adding into an empty list must give exactly one entry, both in the bound list and in
            // the copy taken from the manager.
            Ui.click(editor, "ButtonAddBeforeClick");
            Application.DoEvents();
            Assert.Single(editor.ItemBindingListManager.BindingList);
            Assert.Single(editor.ItemBindingListManager.copyList());
            mf.Close();
        }

        [Fact]
        public void EntryTypedIntoTheNewRowLineIsKeptAndSteppingAcrossTheLineLeavesNoEmptyEntry()
        {
            MainForm mf;
            Editor editor = openFileInEditor(TestEnv.copyOfData("sample.xml"), out mf);
            DataGridView grid = Ui.get<DataGridView>(editor, "dataGridViewItem");
            grid.Focus();
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["ItemName"];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "Telemann";
            // Tab ends the edit in the new-row line, and the typed name becomes a fourth entry.
            Ui.call(grid, "ProcessDialogKey", Keys.Tab);
            Application.DoEvents();
            // Onto the new-row line, along it and back up, as the arrow keys do.
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["ItemName"];
            Application.DoEvents();
            grid.CurrentCell = grid.Rows[grid.CurrentCell.RowIndex].Cells["StartDateTime"];
            Application.DoEvents();
            grid.CurrentCell = grid.Rows[0].Cells["ItemName"];
            Application.DoEvents();
            Assert.Equal("Luther,Caesar,Mondlandung,Telemann", names(editor));
            Assert.Equal(4, editor.ItemBindingListManager.copyList().Count);
            mf.Close();
        }

        [Fact]
        public void DescriptionEditedInTheGridReachesTheDetailsBoxAndSurvivesFocusingIt()
        {
            MainForm mf;
            Editor editor = openFileInEditor(TestEnv.copyOfData("sample.xml"), out mf);
            DataGridView grid = Ui.get<DataGridView>(editor, "dataGridViewItem");
            TextBoxBase details = Ui.get<TextBoxBase>(editor, "detailDescription");
            grid.CurrentCell = grid.Rows[0].Cells["Description"];
            // Sets the description in the grid. The details box must show it at once, and moving
            // focus into the box and back must not overwrite it.
            grid.Rows[0].Cells["Description"].Value = "Kirchenlehrer";
            string shown = details.Text;
            details.Focus();
            Application.DoEvents();
            grid.Focus();
            Application.DoEvents();
            Assert.Equal("Kirchenlehrer", shown);
            Assert.Equal("Kirchenlehrer", editor.ItemBindingListManager.BindingList[0].Description);
            mf.Close();
        }

        [Fact]
        public void ConvertToLocalFileClearsTheArchiveAndOpensTheEditor()
        {
            string file = TestEnv.copyOfData("sample.xml");
            XmlData data = new XmlData(file);
            // A non-empty DownloadBase marks the file as coming from an archive, so the panel
            // opens with the ConvertToLocalFile tab instead of the editor.
            data.Information.DownloadBase = "http://127.0.0.1:1";
            data.save();
            MainForm mf;
            EditorPanel panel = openEditor(DataManager.GetImporter("xml", file), out mf);
            Ui.click(Assert.IsType<ConvertToLocalFile>(tabControl(panel, 0)), "ButtonConvertAndEditClick");
            // Converting clears the archive address and marks the data modified, and the editor
            // then replaces the conversion tab.
            Assert.Equal("", DataManager.Importer.Information.DownloadBase);
            Assert.True(DataManager.Importer.isModified());
            Assert.IsType<Editor>(tabControl(panel, 0));
            mf.Close();
        }

        [Fact]
        public void DownloadMoreDownloadsAndOpensAFileFromTheArchive()
        {
            // Downloaded files are stored in LastPathForImport, so a new folder keeps each
            // download separate.
            Config.Instance.LastPathForImport = TestEnv.newFolder();
            MainForm mf = new MainForm();
            List<string> archives = new List<string>();
            // The first handler presses Download in the file selection dialog. The second handles
            // the download dialog that this opens.
            Ui.answer(delegate(Form f) { Ui.click(f, "ButtonDownloadClick"); }, delegate(Form f)
            {
                // The timer tick is invoked by hand to fill the archive list and the file list.
                // The test then keeps only the first file checked, so only that file is
                // downloaded.
                Ui.click(f, "Timer100msTick");
                foreach (object a in Ui.get<ComboBox>(f, "comboBoxArchives").Items)
                    archives.Add(a.ToString());
                CheckedListBox files = Ui.get<CheckedListBox>(f, "checkedListBoxDownloads");
                archives.Add((string)files.Items[0]);
                for (int i = 1; i < files.Items.Count; i++)
                    files.SetItemChecked(i, false);
                Ui.click(f, "ButtonDownloadClick");
                f.Close();
            });
            Assert.True(mf.selectFileClick());
            Assert.Contains("Test archive english", archives);
            // A list line with a description is shown as "file - description".
            Assert.Equal("reformation.xml - Reformation", archives[archives.Count - 1]);
            Assert.Equal(Path.Combine(Config.Instance.LastPathForImport, "reformation.xml"), DataManager.Importer.Resource);
            Assert.Equal(3, DataManager.Importer.AllItems.Count);
            Assert.Contains("deutsch", Config.Instance.LastArchive);

            // A line of the list without a description is the file name alone.
            string list = Path.Combine(Path.GetTempPath(), "historyexplorer-stub-" + new Uri(Config.Instance.DownloadBase).Port, "download", "historydata", "listofdatafiles.txt");
            string served = File.ReadAllText(list);
            // A line with only a file name, so the downloaded and opened file is antiquity.xml.
            File.WriteAllText(list, "antiquity.xml\n");
            Config.Instance.LastPathForImport = TestEnv.newFolder();
            try
            {
                Ui.answer(delegate(Form f) { Ui.click(f, "ButtonDownloadClick"); }, delegate(Form f)
                {
                    Ui.click(f, "Timer100msTick");
                    Ui.click(f, "ButtonDownloadClick");
                    f.Close();
                });
                Assert.True(mf.selectFileClick());
                Assert.Equal(Path.Combine(Config.Instance.LastPathForImport, "antiquity.xml"), DataManager.Importer.Resource);

                // A file that fails to download is not opened.
                File.WriteAllText(list, "fehlt.xml - Fehlt\n");
                Config.Instance.LastPathForImport = TestEnv.newFolder();
                List<string> messages = new List<string>();
                Ui.answer(delegate(Form f) { Ui.click(f, "ButtonDownloadClick"); }, delegate(Form f)
                {
                    Ui.click(f, "Timer100msTick");
                    // Later, so that the next step can answer the message of the failure.
                    f.BeginInvoke((MethodInvoker)delegate
                    {
                        Ui.click(f, "ButtonDownloadClick");
                        f.Close();
                    });
                }, Ui.message(messages));
                // The failed download returns false and leaves the previously opened file as the
                // importer.
                Assert.False(mf.selectFileClick());
                Assert.Single(messages);
                Assert.EndsWith("antiquity.xml", DataManager.Importer.Resource);
            }
            finally
            {
                File.WriteAllText(list, served);
            }
            mf.Close();
        }

        [Fact]
        public void EditArchivesKeepsAnAddedArchiveAfterOkOnly()
        {
            int before = Config.Instance.UserDefindedArchives.Count;
            // The first pass cancels and the second confirms. Only the confirmed pass raises the
            // archive count by one.
            foreach (string button in new[] { "ButtonCancelClick", "ButtonOkClick" })
            {
                EditArchives ea = new EditArchives();
                Ui.click(ea, "ButtonNewArchiveClick");
                Ui.get<TextBox>(ea, "textBoxArchiveName").Text = "Mein $Archiv";
                // The Leave handlers are called by hand because the text is set without moving
                // focus, and those handlers take the typed values.
                Ui.click(ea, "TextBoxArchiveNameLeave");
                Ui.get<TextBox>(ea, "textBoxArchiveURL").Text = "http://127.0.0.1:9";
                Ui.click(ea, "TextBoxArchiveURLLeave");
                Ui.click(ea, button);
                Assert.Equal(button == "ButtonOkClick" ? before + 1 : before, Config.Instance.UserDefindedArchives.Count);
            }
            // The archive added by the OK pass sits at the old count as its index. The assertion
            // expects its name with the '$' turned into a space.
            Config.Archive added = Config.Instance.UserDefindedArchives[before];
            Assert.Equal("Mein  Archiv", added.Name);
            Assert.Equal("http://127.0.0.1:9", added.DownloadBase);
        }

        [Fact]
        public void OptionsSavesAChangedSetting()
        {
            Options options = new Options();
            // OptionsLoad is called directly because the form is never shown, so its Load event
            // does not fire.
            Ui.call(options, "OptionsLoad", null, EventArgs.Empty);
            Assert.Contains("en", Ui.get<ComboBox>(options, "comboBoxLanguage").Items.Cast<object>());
            Ui.get<TextBox>(options, "textBoxDefWidth").Text = "150";
            Ui.get<CheckBox>(options, "checkBoxAutoGroup").Checked = false;
            Ui.click(options, "OKClick");
            Assert.Equal(150, Config.Instance.DefaultWidthImageImport);
            Assert.False(Config.Instance.AutoGroupItems);
            // The setting must also be written to the settings file as a key=value line.
            Assert.Contains("DefaultWidthImageImport=150", File.ReadAllLines(Config.SettingsFile));

            // On a scaled display the chart fonts are kept at their size.
            float size = Config.Instance.ChartFont.Size;
            // Opens and confirms the options at a display scale of 1.5. The finally block resets
            // the scale so later tests are not affected.
            TestEnv.scaleDisplay(1.5F);
            try
            {
                options = new Options();
                Ui.call(options, "OptionsLoad", null, EventArgs.Empty);
                Ui.click(options, "OKClick");
            }
            finally
            {
                TestEnv.scaleDisplay(null);
            }
            Assert.Equal(size, Config.Instance.ChartFont.Size);
        }

        [Fact]
        public void SavingANewFileAsksItsNameAndWritesIt()
        {
            string folder = TestEnv.newFolder();
            Config.Instance.LastPathForImport = folder;
            // A "new" importer has a name but no file yet, so saving must ask for a file name.
            XmlData data = (XmlData)DataManager.GetImporter("new", "Neu 1");
            Item item = new Item(data.Information);
            item.Name = "Eintrag";
            data.AllItems.Add(item);
            DataManager.Importer = data;
            string suggested = null, suggestedFolder = null;
            // The dialog suggests the importer's name and LastPathForImport. Entering "meine"
            // leads to meine.xml in that folder.
            Ui.answer(delegate(Form f)
            {
                NewFile nf = (NewFile)f;
                suggested = nf.Name;
                suggestedFolder = nf.Directory;
                nf.Name = "meine";
                Ui.click(nf, "ButtonOKClick");
            });
            Assert.True(EditorPanel.saveImporter(data));
            Assert.Equal("Neu 1", suggested);
            Assert.Equal(folder, suggestedFolder);
            string file = Path.Combine(folder, "meine.xml");
            Assert.Equal("Eintrag", new XmlData(file).AllItems[0].Name);
            Assert.Equal(file, Config.Instance.RecentFiles[0]);
            // After saving, the file leads the recent list and the data is no longer new.
            Assert.False(data.IsNew);
        }

        [Fact]
        public void PrintPreviewStaysOpenAfterItsPagesWereRendered()
        {
            MainForm mf = new MainForm();
            DataManager.Importer = DataManager.GetImporter("xml", TestEnv.copyOfData("sample.xml"));
            mf.Show();
            int printed = 0;
            bool openAfterRendering = false;
            Ui.answer(delegate(Form f)
            {
                // The whole render, EndPrint included, runs within one message: once all entries are printed, EndPrint has fired.
                for (int i = 0; i < 100 && (printed = Ui.get<int>(mf, "printedItems")) < 3; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                }
                // The preview must still be visible with no dialog result set after rendering has
                // finished.
                openAfterRendering = f.Visible && f.DialogResult == DialogResult.None;
                f.Close();
            });
            Ui.click(mf, "ButtonPrintClick");
            Assert.Equal(3, printed);
            Assert.True(openAfterRendering);
            mf.Close();
        }

        [Fact]
        public void GoogleSearchOpensTheRowsNameThroughXdgOpen()
        {
            string bin = TestEnv.newFolder(), opened = Path.Combine(bin, "opened.txt");
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + opened + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(bin, "xdg-open") + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            MainForm mf;
            Editor editor = openFileInEditor(TestEnv.copyOfData("sample.xml"), out mf);
            DataGridView grid = Ui.get<DataGridView>(editor, "dataGridViewItem");
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Ui.click(editor, "ButtonSearchGoogleClick");
            // Waits up to about 5 s for the launched script to write its file.
            for (int i = 0; i < 100 && !File.Exists(opened); i++)
                System.Threading.Thread.Sleep(50);
            // Without a current entry the search opens nothing.
            grid.CurrentCell = null;
            Ui.click(editor, "ButtonSearchGoogleClick");
            // Gives a second, unwanted launch time to write before the file is read.
            System.Threading.Thread.Sleep(300);
            Environment.SetEnvironmentVariable("PATH", path);
            // Exactly one line is expected: the search is built from the name and area of row 1,
            // joined with "+".
            Assert.Equal(new[] { "https://www.google.com/search?q=Caesar+Rom" }, File.ReadAllLines(opened));
            mf.Close();
        }

        [Fact]
        public void TemporaryLicenceSwitchesTheSaveButtonsOff()
        {
            // This run has a temporary licence, which must disable all three save buttons.
            Assert.True(License.getLicense().IsTemporary);
            MainForm mf;
            EditorPanel panel = openEditor(DataManager.GetImporter("xml", TestEnv.copyOfData("sample.xml")), out mf);
            Editor editor = (Editor)tabControl(panel, 0);
            Assert.False(Ui.get<Button>(editor, "buttonSave").Enabled);
            Assert.False(Ui.get<Button>(editor, "buttonSaveAs").Enabled);
            Assert.False(Ui.get<Button>(panel, "buttonSaveAll").Enabled);
            mf.Close();
        }
    }
}
