/*
 * Tests the jobs of the main window and the editor: reopening the file named in the settings, the
 * file details dialog, picture selection and removal, sharing as a zip file, and the info dialog.
 * Editors are opened through FormTests.openFileInEditor, and dialogs are answered with Ui.answer
 * as in FormTests. The shared StubServer is kept so its Url can serve as a download base. Each
 * test runs in a fresh folder and resets the importer or closes the main form when it ends.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HistoryData;
using HistoryDrawing;
using HistoryExplorerUpdate;
using HistoryUtils;
using Xunit;

namespace HistoryExplorer.Tests
{
    /// <summary>The jobs of the main window and the editor not covered elsewhere: start, file details, images, share, info.</summary>
    [Collection("server")]
    public class JobTests
    {
        /// <summary>
        /// Kept so its Url can serve as the download base in the info test.
        /// </summary>
        private readonly StubServer server;

        public JobTests(StubServer server)
        {
            TestEnv.newFolder();
            this.server = server;
        }

        [Fact]
        public void StartReopensTheFileNamedInTheSettings()
        {
            string file = TestEnv.copyOfData("sample.xml");
            // With no importer set, the new main form opens the file named by ImporterType and
            // ImporterRessource.
            DataManager.Importer = null;
            Config.Instance.ImporterType = "xml";
            Config.Instance.ImporterRessource = file;
            MainForm mf = new MainForm();
            Assert.Equal(file, DataManager.Importer.Resource);
            Assert.Contains("3 Einträge", Ui.get<Label>(mf, "labelData").Text);
            mf.Close();
        }

        [Fact]
        public void FileDetailsChangeTheTitleOnOkOnly()
        {
            MainForm mf;
            Editor editor = FormTests.openFileInEditor(TestEnv.copyOfData("sample.xml"), out mf);
            // The cancel pass comes first. It must leave the title from the file and Modified
            // false; then OK applies the new title.
            foreach (bool ok in new[] { false, true })
            {
                Ui.answer(delegate(Form f)
                {
                    Ui.get<TextBox>(f, "textBoxTitle").Text = ok ? "Neuer Titel" : "Verworfen";
                    if (ok)
                        Ui.click(f, "ButtonOKClick");
                    else
                        f.DialogResult = DialogResult.Cancel;
                });
                Ui.click(editor, "ButtonFileDetailsClick");
                Assert.Equal(ok ? "Neuer Titel" : "Beispiel", DataManager.Importer.Information.Title);
                Assert.Equal(ok, DataManager.Importer.Information.Modified);
            }
            mf.Close();
        }

        [Fact]
        public void NewPictureIsCopiedToTheFilesImagesAndSetForTheSelectedRowsThenRemoved()
        {
            string file = TestEnv.copyOfData("sample.xml");
            MainForm mf;
            Editor editor = FormTests.openFileInEditor(file, out mf);
            DataGridView grid = Ui.get<DataGridView>(editor, "dataGridViewItem");
            grid.ClearSelection();
            // Rows 0 and 2 are selected, so only they get the picture and row 1 stays without one.
            grid.Rows[0].Selected = true;
            grid.Rows[2].Selected = true;
            string picture = Path.Combine(TestEnv.newFolder(), "bild.jpg");
            using (Bitmap b = new Bitmap(40, 30))
                b.Save(picture, ImageFormat.Jpeg);

            Ui.answer(delegate(Form f)
            {
                // What the file dialog of "Bild suchen" hands over.
                typeof(SelectImage).GetProperty("SelectedFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, picture);
                Ui.call(f, "setNewImage");
                Ui.get<TextBox>(f, "textBoxImgAuthor").Text = "Autor";
                Ui.get<TextBox>(f, "textBoxImgLicense").Text = "CC-BY";
                Ui.get<TextBox>(f, "textBoxImgSource").Text = "Quelle";
                Ui.click(f, "ButtonSelectNewForSelectedClick");
            });
            Ui.click(editor, "ButtonSelectImageClick");
            // The picture is copied into an images folder beside the data file.
            string cached = Path.Combine(Path.GetDirectoryName(file), "images", "bild.jpg");
            Assert.True(File.Exists(cached));
            Assert.Equal(new[] { "bild.jpg", null, "bild.jpg" }, editor.ItemBindingListManager.BindingList.Select(iv => Item.ToImageFileName(iv.Image)).ToArray());
            string author, licence, source;
            // Author, licence and source are read back from the cached picture itself.
            new DrawingManager().getImageInformation(Image.FromFile(cached), out author, out licence, out source);
            Assert.Equal(new[] { "Autor", "CC-BY", "Quelle" }, new[] { author, licence, source });

            // Removing for the selection clears rows 0 and 2, which were the only rows with a
            // picture.
            Ui.answer(delegate(Form f) { Ui.click(f, "ButtonDelForSelectionClick"); });
            Ui.click(editor, "ButtonSelectImageClick");
            Assert.All(editor.ItemBindingListManager.BindingList, iv => Assert.Null(Item.ToImageFileName(iv.Image)));

            // A new picture for all rows is copied to images/ too.
            string second = Path.Combine(Path.GetDirectoryName(picture), "zweites.jpg");
            File.Copy(picture, second);
            Ui.answer(delegate(Form f)
            {
                typeof(SelectImage).GetProperty("SelectedFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, second);
                Ui.call(f, "setNewImage");
                Ui.click(f, "ButtonSelectNewForAllClick");
            });
            Ui.click(editor, "ButtonSelectImageClick");
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(file), "images", "zweites.jpg")));
            Assert.All(editor.ItemBindingListManager.BindingList, iv => Assert.Equal("zweites.jpg", Item.ToImageFileName(iv.Image)));

            // On a scaled display the picture size shown stays the same from one opening to the next.
            List<string> sizes = new List<string>();
            // Records the width shown when the dialog opens and cancels, so two openings can be
            // compared.
            System.Action<Form> look = delegate(Form f)
            {
                sizes.Add(Ui.get<TextBox>(f, "textBoxMaxWidth").Text);
                Ui.click(f, "ButtonCancelClick");
            };
            TestEnv.scaleDisplay(1.5F);
            try
            {
                Ui.answer(look);
                Ui.click(editor, "ButtonSelectImageClick");
                Ui.answer(look);
                Ui.click(editor, "ButtonSelectImageClick");
            }
            finally
            {
                TestEnv.scaleDisplay(null);
            }
            // The width shown must not grow from one opening to the next on the scaled display.
            Assert.Equal(sizes[0], sizes[1]);
            mf.Close();
        }

        [Fact]
        public void ShareWritesTheZipWithTheFileAndItsPictures()
        {
            string file = TestEnv.copyOfData("sample.xml");
            // luther.jpg exists in images, while row 2 refers to a picture that does not.
            Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(file), "images"));
            using (Bitmap b = new Bitmap(10, 10))
                b.Save(Path.Combine(Path.GetDirectoryName(file), "images", "luther.jpg"), ImageFormat.Jpeg);
            XmlData data = new XmlData(file);
            data.AllItems[0].Image = Item.ToImageString("luther.jpg", 10, 10);
            // A picture that is missing from images/ is left out.
            data.AllItems[2].Image = Item.ToImageString("fehlt.jpg", 10, 10);
            data.save();
            MainForm mf;
            Editor editor = FormTests.openFileInEditor(file, out mf);
            // An edit in the grid, not saved yet, is shared too.
            Ui.get<DataGridView>(editor, "dataGridViewItem").Rows[1].Cells["ItemName"].Value = "Gaius Iulius Caesar";
            List<string> messages = new List<string>();
            Ui.answer(Ui.message(messages));
            Ui.click(editor, "buttonShareFile_Click");
            Assert.Single(messages);
            // The zip is written next to the data file with ".zip" appended. It holds only the XML
            // file and the picture that exists.
            using (ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(file + ".zip"))
            {
                Assert.Equal(new[] { "images/luther.jpg", "sample.xml" }, zip.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().Select(z => z.Name).OrderBy(n => n).ToArray());
                Assert.Contains("Gaius Iulius Caesar", new StreamReader(zip.GetInputStream(zip.GetEntry("sample.xml"))).ReadToEnd());
            }
            mf.Close();
        }

        [Fact]
        public void InfoShowsVersionAndLicenceAndOffersTheUpdateOfADownloadedFile()
        {
            string file = Path.Combine(TestEnv.newFolder(), "reformation.xml");
            File.Copy(Path.Combine(TestEnv.DataFolder, "sample.xml"), file);
            DataManager.Importer = null;
            // The update check runs again before the main form is created.
            UpdateManager.Instance.recheckForUpdate();
            MainForm mf = new MainForm();
            // Set after the form is built, to a file named reformation.xml whose DownloadBase is
            // the stub. For this file the info dialog must offer an update.
            DataManager.Importer = new XmlData(file);
            DataManager.Importer.Information.DownloadBase = server.Url;
            string version = null, licence = null;
            bool updateOffered = false;
            Ui.answer(delegate(Form f)
            {
                version = Ui.get<Label>(f, "version").Text;
                licence = Ui.get<RichTextBox>(f, "textBoxLicense").Text;
                updateOffered = Ui.get<Button>(f, "updateData").Enabled;
                Ui.click(f, "OKClick");
            });
            Ui.click(mf, "ButtonInfoClick");
            Assert.Equal(Config.Instance.Version.ToString(), version);
            Assert.Contains("All rights reserved", licence);
            Assert.True(updateOffered);
            // Resets the importer so the stub's address does not leak into later tests.
            DataManager.Importer = null;
            mf.Close();
        }
    }
}
