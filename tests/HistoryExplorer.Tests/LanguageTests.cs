/*
 * Checks that choosing a language in the options dialog relabels an already open editor and keeps
 * its time filter working, and that the translator falls back when a key or language is missing.
 * Both interface tests open the sample data in an editor. They queue a handler with Ui.answer and
 * then click OptionsClick, so the dialog that opens is filled in and confirmed by that handler.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using HistoryData;
using HistoryUtils;
using Xunit;

namespace HistoryExplorer.Tests
{
    [Collection("server")]
    public class LanguageTests
    {
        /// <summary>
        /// The server fixture comes in through the "server" collection, and every test starts in a
        /// fresh folder from TestEnv.newFolder.
        /// </summary>
        public LanguageTests(StubServer server)
        {
            TestEnv.newFolder();
        }

        [Fact]
        public void OptionsSwitchesTheOpenEditorToEnglishAndBack()
        {
            MainForm mf;
            EditorPanel panel = FormTests.openEditor(DataManager.GetImporter("xml", TestEnv.copyOfData("sample.xml")), out mf);
            Button selectFile = Ui.get<Button>(panel, "selectFile");
            DataGridViewColumn description = Ui.get<DataGridView>(FormTests.tabControl(panel, 0), "dataGridViewItem").Columns["Description"];
            Button areas = Ui.get<Button>(FormTests.tabControl(panel, 0), "filterAreas");
            // The labels are recorded once before any switch. The expected list starts with
            // German, so the editor opens in German.
            List<string> seen = new List<string> { selectFile.Text + "|" + description.HeaderText + "|" + areas.Text };
            foreach (string language in new[] { "en", "de" })
            {
                // The handler has to be queued before the click on the next call, because the
                // click is what shows the options form it answers.
                Ui.answer(delegate(Form f)
                {
                    Ui.get<ComboBox>(f, "comboBoxLanguage").Text = language;
                    Ui.click(f, "OKClick");
                });
                Ui.click(panel, "OptionsClick");
                seen.Add(selectFile.Text + "|" + description.HeaderText + "|" + areas.Text);
            }
            // The order is German at start, then English, then back to German. "(2/2)" is the same
            // in every entry, so only the word changes and the area count does not.
            Assert.Equal(new[] { "Daten auswählen|Beschreibung|Bereiche (2/2)", "Select data|Description|Areas (2/2)", "Daten auswählen|Beschreibung|Bereiche (2/2)" }, seen);
            mf.Close();
        }

        [Fact]
        public void TimeFilterKeepsTheCalendarShownAcrossALanguageSwitch()
        {
            MainForm mf;
            EditorPanel panel = FormTests.openEditor(DataManager.GetImporter("xml", TestEnv.copyOfData("sample.xml")), out mf);
            Editor editor = (Editor)FormTests.tabControl(panel, 0);
            ComboBox calender = Ui.get<ComboBox>(editor, "calenderFrom");
            TextBox year = Ui.get<TextBox>(editor, "yearFrom");
            DataGridView grid = Ui.get<DataGridView>(editor, "dataGridViewItem");
            // Each entry holds the calendar text, the year text and the number of items left after
            // filtering.
            List<string> seen = new List<string>();
            // First with the calendar as the editor sets it, then with one picked and a year typed before the switch.
            foreach (string language in new[] { "en", "de" })
            {
                Ui.answer(delegate(Form f)
                {
                    Ui.get<ComboBox>(f, "comboBoxLanguage").Text = language;
                    Ui.click(f, "OKClick");
                });
                Ui.click(panel, "OptionsClick");
                // A reliability picked from the grid's list in the new language is the one stored.
                grid.Rows[0].Cells["StartDateTimeReliability"].Value = ((DataGridViewComboBoxColumn)grid.Columns["StartDateTimeReliability"]).Items[1];
                Assert.Equal(BigDateTime.ReliabilityCategory.GuessedMax, ((ItemView)grid.Rows[0].DataBoundItem).Item.Start.Reliability);
                // Only on the first pass is the year typed after the switch. On the second pass
                // the year and calendar come from the end of the first pass, before the switch.
                if (language == "en")
                    year.Text = "50";
                Ui.click(editor, "ButtonFilterClick");
                // In the first pass the calendar keeps the editor's default, shown as "BC", and
                // three items pass year 50. In the second pass index 1, shown as "nC" after the
                // German switch, and year 1500 leave two items.
                seen.Add(calender.Text + " " + year.Text + " " + editor.ItemBindingListManager.BindingList.Count);
                calender.SelectedIndex = 1;
                year.Text = "1500";
            }
            Assert.Equal(new[] { "BC 50 3", "nC 1500 2" }, seen);
            mf.Close();
        }

        [Fact]
        public void MissingKeysFallBackToTheDefaultOrTheKey()
        {
            Translator english = new Translator("en");
            // "language" exists for "en", so the German default is ignored. An unknown key returns
            // the default when one is given, or else the key itself.
            Assert.Equal("english", english.translate("language", "deutsch"));
            Assert.Equal("Vorgabe", english.translate("NoSuchKey", "Vorgabe"));
            Assert.Equal("NoSuchKey", english.translate("NoSuchKey"));
            // An unknown language such as "xx" also gives back the default.
            Assert.Equal("deutsch", new Translator("xx").translate("language", "deutsch"));
            // The expected list is "de", "en", so Languages lists exactly these two codes in this
            // order.
            Assert.Equal(new[] { "de", "en" }, english.Languages);
        }
    }
}
