/*
 * Tests the data updater against the script server. It covers download, unpacking, installation
 * and progress reporting, then update offers by version and per updater type. It also checks that
 * a failed download keeps the earlier file, that a licence key is refused, and that image metadata
 * survives copying into the cache and resizing. Tests that set the shared DataManager.Importer
 * reset it to null at the end.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using HistoryData;
using HistoryDrawing;
using HistoryExplorerUpdate;
using HistoryUtils;
using Xunit;

namespace HistoryExplorer.Tests
{
    [Collection("server")]
    public class UpdateTests
    {
        private readonly StubServer server;

        public UpdateTests(StubServer server)
        {
            TestEnv.newFolder();
            this.server = server;
        }

        private string download(string folder, string file)
        {
            DataUpdater updater = new DataUpdater(Path.Combine(folder, file), new Version(0, 0, 0, 0), server.Url);
            updater.cleanUp();
            updater.download();
            updater.install();
            updater.finalizeUpdate();
            return updater.FullFileName;
        }

        [Fact]
        public void DataFileIsDownloadedUnpackedAndReadable()
        {
            string folder = TestEnv.newFolder();
            int lastPercent = -1;
            // The handler keeps only the latest percentage. It is removed right after the
            // download, so later updates do not write to this local.
            UpdateManagerEventHandler progress = delegate(UpdateManager m) { lastPercent = m.DownloadFileProgressPercent; };
            UpdateManager.Instance.UpdateProgressInfo += progress;
            string file = download(folder, "reformation.xml");
            UpdateManager.Instance.UpdateProgressInfo -= progress;

            Assert.Equal(100, lastPercent);
            XmlData data = new XmlData(file);
            Assert.Equal(3, data.AllItems.Count);
            Assert.Equal(server.Url, data.Information.DownloadBase);
            Assert.Equal("1.1", data.Information.Version);
            Assert.True(File.Exists(Path.Combine(folder, "images", "luther.jpg")));
            // Only the data file and the images folder remain, so nothing else from the download
            // is left in the folder.
            Assert.Equal(new[] { "images", "reformation.xml" }, Array.ConvertAll(Directory.GetFileSystemEntries(folder), Path.GetFileName));
        }

        [Fact]
        public void UpdateIsOfferedOnlyForANewerVersionAndReplacesTheFile()
        {
            string file = download(TestEnv.newFolder(), "reformation.xml");
            DataManager.Importer = new XmlData(file);
            // The installed file already has the served version 1.1, so no data update may be
            // offered.
            UpdateManager.Instance.recheckForUpdate();
            Assert.False(UpdateManager.Instance.updatesAvailable(DataUpdater.UpdaterType));

            // The version is lowered to 1.0 and the items are cleared before saving. Once the
            // update runs, both the version 1.1 and the three items must come back from the
            // server.
            DataManager.Importer.Information.Version = "1.0";
            DataManager.Importer.AllItems.Clear();
            DataManager.Importer.save();
            UpdateManager.Instance.recheckForUpdate();
            Assert.True(UpdateManager.Instance.updatesAvailable(DataUpdater.UpdaterType));
            // The data update being due does not make a software update appear, so offers are kept
            // apart by UpdaterType.
            Assert.False(UpdateManager.Instance.updatesAvailable(SoftwareUpdater.UpdaterType));

            UpdateManager.Instance.update(DataUpdater.UpdaterType);
            XmlData updated = new XmlData(file);
            Assert.Equal("1.1", updated.Information.Version);
            Assert.Equal(3, updated.AllItems.Count);
            DataManager.Importer = null;
        }

        [Fact]
        public void FailedDownloadLeavesTheEarlierFileWhole()
        {
            string folder = TestEnv.newFolder();
            string file = Path.Combine(folder, "missing.xml");
            // The server has no missing.xml, so download throws. After updateFailed the old
            // content must still be there and be the only entry in the folder.
            File.WriteAllText(file, "<historydata/>");
            DataUpdater updater = new DataUpdater(file, new Version(0, 0, 0, 0), server.Url);
            updater.cleanUp();
            Assert.ThrowsAny<Exception>(() => updater.download());
            updater.updateFailed();
            Assert.Equal("<historydata/>", File.ReadAllText(file));
            Assert.Single(Directory.GetFileSystemEntries(folder));
        }

        [Fact]
        public void LicenceKeyIsRefusedAndTheLicenceStaysTemporary()
        {
            // The key is refused, the licence stays temporary and no key is written to the
            // configuration.
            Assert.False(License.getLicense().check("ABCD-1234"));
            Assert.True(License.getLicense().IsTemporary);
            Assert.Equal("", Config.Instance.LicenseKey);
        }

        [Fact]
        public void PictureCopiedToTheCacheKeepsAuthorLicenceAndSourceAlsoResized()
        {
            string file = TestEnv.copyOfData("sample.xml");
            DataManager.Importer = new XmlData(file);
            string picture = Path.Combine(TestEnv.newFolder(), "bild.jpg");
            using (Bitmap b = new Bitmap(400, 300))
                b.Save(picture, ImageFormat.Jpeg);

            DrawingManager dm = new DrawingManager();
            // The 400 by 300 picture is copied with a 100 by 100 limit into an images folder
            // beside the data file. Source, author and licence are passed in that order.
            string cached = dm.copyImageToCache(picture, "Quelle X", "Autor Ä", "CC-BY", 100, 100, true);
            Assert.Equal(Path.Combine(Path.GetDirectoryName(file), "images", "bild.jpg"), cached);
            Assert.Equal(new[] { cached }, dm.getAllImageFileNames());

            string author, licence, source;
            Image loaded = Image.FromFile(cached);
            Assert.Equal(100, loaded.Width);
            // The picture is resized again in memory to 20 by 20. The information still reads
            // back, returned as author, licence, source, so resizeImage carries it along.
            dm.getImageInformation(dm.resizeImage(loaded, 20, 20), out author, out licence, out source);
            Assert.Equal(new[] { "Autor Ä", "CC-BY", "Quelle X" }, new[] { author, licence, source });
            DataManager.Importer = null;
        }
    }
}
