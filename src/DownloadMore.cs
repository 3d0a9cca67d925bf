/*
 * Lets the user pick an archive, fetch its list of data files, check some of them and download
 * them into a writable folder, optionally leaving an importer for the downloaded data. After the
 * form appears, the one-shot timer settles the target folder, fetches the default archive list and
 * merges it with the user-defined archives into the combo box. Selecting an archive loads its file
 * list into the checked list. The download button is enabled only while the folder is non-empty,
 * writable and at least one item is checked, and each of these changes re-evaluates it. Downloads
 * run one by one on the UI thread, reporting percent progress through the UpdateManager event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

using HistoryData;
using HistoryDrawing;
using HistoryExplorerUpdate;
using HistoryUtils;
using Archive = HistoryUtils.Config.Archive;

namespace HistoryExplorer {
	public partial class DownloadMore : Form {
		/// <summary>
		/// Text of the current download step, kept so the progress handler can append a fresh
		/// percentage instead of adding to an earlier one.
		/// </summary>
		private string labelProgressTxt;

		public DownloadMore() {
			labelProgressTxt = "";

			// --------------------------------

			ScaleHelper sh = new ScaleHelper(this);
			// Subscribed before InitializeComponent so each control added there, including the
			// list box created below, is registered with the scaler.
			this.ControlAdded += new ControlEventHandler(sh.controlAdded);

			// 
			// checkedListBoxDownloads
			// 
			checkedListBoxDownloads = new HeCheckedListBox();
			// The list box must exist before InitializeComponent runs, because that method adds it
			// to Controls.
			this.checkedListBoxDownloads.CheckOnClick = true;
			this.checkedListBoxDownloads.HorizontalScrollbar = true;
			this.checkedListBoxDownloads.Location = new Point(12, 61);
			this.checkedListBoxDownloads.Name = "checkedListBoxDownloads";
			this.checkedListBoxDownloads.Size = new Size(675, 214);
			this.checkedListBoxDownloads.TabIndex = 0;

			// ItemCheck fires before the new state is applied, so the handler works from
			// e.NewValue.
			this.checkedListBoxDownloads.ItemCheck += this.CheckedListBoxDownloadsItemCheck;

			// --------------------------------

			InitializeComponent();
			this.ControlAdded -= new ControlEventHandler(sh.controlAdded);
			// Unsubscribing first means scaling is applied once, to exactly the controls added
			// during construction.
			sh.rescale();

			// Stays visible until the timer tick has fetched the archive list.
			this.labelProgress.Text = Config.Instance.Translator.translate("loadingArchiveList", "Lade Liste der Archive ...");
			this.setLanguage();
		}

		private void setLanguage() {
			UITranslator t = new UITranslator();

			t.translateForm(this);
		}

		void Timer100msTick(object sender, EventArgs e) {
			// Disabling the timer first makes this setup run once, after the form is already
			// shown.
			this.timer100ms.Enabled = false;

			// check for given folder and possibly set to standard for a user
			if (!this.haveWriteAccess() || this.Folder == null || this.Folder == "") {
				// The fallback order is the current folder, then LastPathForImport, then
				// DefaultDataFolder, which is created if missing, then UserFolder if that throws.
				// UserFolder is not tested for write access, and whichever default is chosen is
				// saved.
				this.Folder = Config.Instance.LastPathForImport;
			}
			if (!this.haveWriteAccess() || this.Folder == null || this.Folder == "") {
				string defaultPath = "";
				try { // it may fail if my documents is set to export
					defaultPath = Config.Instance.DefaultDataFolder;
					if (!Directory.Exists(defaultPath)) {
						Directory.CreateDirectory(defaultPath);
						MessageBox.Show(Config.Instance.Translator.translate("DefaultFolderCreated", "Der Standarddatenordner wurde angelegt.") + " (" + defaultPath + ")");
					}
				} catch {
					defaultPath = Config.Instance.UserFolder;
				}
				this.Folder = defaultPath;

				Config.Instance.LastPathForImport = this.Folder;
				Config.Instance.save();
			}


			// open connection and download list of default archives ...
			this.allDefaultArchives = new List<Archive>();
			try {
				WebRequest HttpWReq = WebRequest.Create(Config.Instance.DownloadBase + "/download/historydata/listofarchives.txt");
				WebResponse webRes = HttpWReq.GetResponse();
				TextReader tr = new StreamReader(webRes.GetResponseStream());
				
				string line = tr.ReadLine();
				while (line != null) {
					// Lines for which Archive.FromString returns null are skipped. On failure, any
					// archives parsed so far are kept.
					Archive ar = Archive.FromString(line);
					if (ar != null) {
						this.allDefaultArchives.Add(ar);
					}
					line = tr.ReadLine();
				}
				tr.Close();
				webRes.Close();
				this.labelProgress.Text = "";
			} catch (Exception) {
				this.labelProgress.Text = Config.Instance.Translator.translate("loadingArchiveListError", "Die Liste der Datenfiles konnte nicht geladen werden.");
			}

			// setArchives runs next, and selecting an archive there loads the file list, which
			// sets the button state again.
			if (this.Folder != null && this.Folder != "" && this.haveWriteAccess() && this.isItemChecked()) {
				this.buttonDownload.Enabled = true;
			} else {
				this.buttonDownload.Enabled = false;
			}

			this.setArchives();
		}
		/// <summary>
		/// Default archives come first and user-defined ones after. A previous selection is kept
		/// only if its index is still in range, so with 4 items a stored index of 4 falls back to a
		/// name search. Because Clear empties the selection, assigning the index counts as a change
		/// and reloads that archive's file list.
		/// </summary>
		private void setArchives() {
			// set a list of all archives ...
			this.allArchives = new List<Archive>();
			foreach (Archive a in this.allDefaultArchives) {
				this.allArchives.Add(a);
			}
			foreach (Archive a in Config.Instance.UserDefindedArchives) {
				this.allArchives.Add(a);
			}

			// store the active index ...
			int index;
			if (this.comboBoxArchives.Items.Count > 0) {
				index = this.comboBoxArchives.SelectedIndex;
			} else {
				index = -1;
			}
			// ... and build the arcive list	
			this.comboBoxArchives.Items.Clear();
			foreach (Archive a in this.allArchives) {
				this.comboBoxArchives.Items.Add(a);
			}

			// set the correct index or empty
			if (this.comboBoxArchives.Items.Count <= index) {
				index = -1;
			}
			if (index == -1) {
				string languageName = Config.Instance.Translator.translate("language", "deutsch");
				string lastSelectedArchive = Config.Instance.LastArchive;

				int indexOfLastSelected = -1;
				int indexOfLanguage = -1;
				int tmpIndex = 0;
				foreach (Archive a in this.allArchives) {
					// Only the first match counts for each search. A matching last-used name takes
					// priority over the first name containing the translated language word, which
					// takes priority over index 0.
					if (a.Name == lastSelectedArchive && indexOfLastSelected == -1) {
						indexOfLastSelected = tmpIndex;
					}
					if (a.Name.Contains(languageName) && indexOfLanguage == -1) {
						indexOfLanguage = tmpIndex;
					}
					tmpIndex++;
				}

				if (indexOfLastSelected != -1 && index == -1) {
					index = indexOfLastSelected;
				}
				if (indexOfLanguage != -1 && index == -1) {
					index = indexOfLanguage;
				}
				if (index == -1 && this.comboBoxArchives.Items.Count > 0) {
					index = 0;
				}
			}
			if (index > -1) {
				this.comboBoxArchives.SelectedIndex = index;
			}
		}
		private void loadFileList() {
			this.checkedListBoxDownloads.Items.Clear();

			// open connection and download list ...
			try {
				this.labelProgress.Text = Config.Instance.Translator.translate("loadingList", "Lade Liste der Datenfiles ...");
				WebRequest HttpWReq = WebRequest.Create(this.activeArchive.DownloadBase + "/download/historydata/listofdatafiles.txt");
				WebResponse webRes = HttpWReq.GetResponse();
				TextReader tr = new StreamReader(webRes.GetResponseStream());
				
				string line = tr.ReadLine();
				while (line != null) {
					// Each line is stored whole, in the form "file - description", and starts
					// checked.
					this.checkedListBoxDownloads.Items.Add(line, true);
					line = tr.ReadLine();
				}
				tr.Close();
				webRes.Close();
				this.labelProgress.Text = "";
			} catch (Exception) {
				this.labelProgress.Text = Config.Instance.Translator.translate("loadingListError", "Die Liste der Datenfiles konnte nicht geladen werden.");
			}

			if (this.Folder != null && this.Folder != "" && this.haveWriteAccess() && this.isItemChecked()) {
				this.buttonDownload.Enabled = true;
			} else {
				this.buttonDownload.Enabled = false;
			}
		}

		private List<Archive> allDefaultArchives;
		private List<Archive> allArchives;
		private Archive activeArchive;

		private Importer importer;
		/// <summary>
		/// The importer built by the last download with opening enabled, or null.
		/// </summary>
		public Importer Importer {
			get {
				return this.importer;
			}
		}
		private string folder;
		public string Folder {
			get {
				return this.folder;
			}
			set {
				this.folder = value;
				// The field keeps the full path used for file operations, while the text box only
				// shows a shortened form.
				this.textBoxFolder.Text = HEConvert.ConvertToShortPath(value, 90);
			}
		}

		void ButtonChangeFolderClick(object sender, EventArgs e) {
			// The dialog starts at the current folder. On cancel, the folder and the button state
			// stay as they were.
			this.folderBrowserDialog.SelectedPath = this.Folder;

			if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK) {
				this.Folder = this.folderBrowserDialog.SelectedPath;
				if (this.Folder != null && this.Folder != "" && !this.haveWriteAccess()) {
					MessageBox.Show(Config.Instance.Translator.translate("NoWriteAcces", "Für diesen Ordner besteht keine Schreibberechtigung. Wählen Sie bitte einen anderen Ordner."));
				}

				if (this.Folder != null && this.Folder != "" && this.haveWriteAccess() && this.isItemChecked()) {
					this.buttonDownload.Enabled = true;
				} else {
					this.buttonDownload.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Accepts only paths strictly inside Folder. With Folder C:\data, "a.xml" gives
		/// C:\data\a.xml and is accepted, "..\x.xml" gives C:\x.xml and is rejected, and ""
		/// resolves to the base itself and is rejected by the length test. The trailing separator
		/// stops C:\data2\f from matching C:\data. Any exception, such as a null Folder, yields
		/// false.
		/// </summary>
		private bool isInFolder(string file) {
			try {
				string baseFull = Path.GetFullPath(this.Folder);
				if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString())) {
					baseFull += Path.DirectorySeparatorChar;
				}
				string full = Path.GetFullPath(Path.Combine(baseFull, file));
				return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase) && full.Length > baseFull.Length;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Tests by creating and deleting a fixed-name file, removing any leftover copy first.
		/// Every call touches the disk. Any exception, including Path.Combine on a null Folder,
		/// yields false.
		/// </summary>
		private bool haveWriteAccess() {
			try {
				string testFileName = Path.Combine(this.Folder, "historyexplorerhavewriteaccess.txt");

				if (File.Exists(testFileName)) {
					File.Delete(testFileName);
				}
				File.CreateText(testFileName).Close();
				File.Delete(testFileName);

				return true;
			} catch { }

			return false;
		}

		void ButtonCloseClick(object sender, EventArgs e) {
			this.Close();
		}

		void CheckedListBoxDownloadsItemCheck(object sender, ItemCheckEventArgs e) {
			// disable download button if no items are selected
			this.buttonDownload.Enabled = false;

			if (this.Folder == null || this.Folder == "" || !this.haveWriteAccess()) {
				return;
			}

			for (int i = 0; i < this.checkedListBoxDownloads.Items.Count; i++) {
				// GetItemChecked still returns the old state for e.Index, so that index uses
				// NewValue. If only item 2 is checked and gets unchecked, no item qualifies and
				// the button stays disabled.
				if (i == e.Index) {
					if (e.NewValue == CheckState.Checked) {
						this.buttonDownload.Enabled = true;
						return;
					}
				} else {
					if (this.checkedListBoxDownloads.GetItemChecked(i)) {
						this.buttonDownload.Enabled = true;
						return;
					}
				}
			}
		}
		
		void ButtonDownloadClick(object sender, EventArgs e) {
			// Only files count here, not subdirectories. Answering No cancels the whole download.
			if (this.Folder != null && this.Folder != "" && Directory.GetFiles(this.Folder).Length != 0) {
				string message = Config.Instance.Translator.translate("FolderNotEmptyMessage", "Dieser Ordner ist nicht leer. Es wird empfohlen, einen anderen Ordner zu wählen oder den Ordner zuvor manuell zu leeren. Wenn sie die Datein jetzt herunterladen, werden die Datenfiles ggf. gemeinsam geladen.\r\n\r\nWollen Sie die Dateien jetzt herunterladen?");
				string caption = Config.Instance.Translator.translate("FolderNotEmpty", "Ordner ist nicht leer");

				if (DialogResult.No == MessageBox.Show(message, caption, MessageBoxButtons.YesNo)) {
					return;
				}
			}
			
			IList<DataUpdater> updaters = new List<DataUpdater>();
			for (int i = 0; i < this.checkedListBoxDownloads.Items.Count; i++) {
				if (this.checkedListBoxDownloads.GetItemChecked(i)) {
					string name = (string)(this.checkedListBoxDownloads.Items[i]);
					// A list line has the form "file - description", and the file name is the text
					// before the first " - ". A line without a description is the file name alone.
					string file = name.IndexOf(" - ") < 0 ? name : name.Substring(0, name.IndexOf(" - "));

					// A rejected entry is reported and skipped, and the other checked entries
					// still download.
					if (!this.isInFolder(file)) {
						MessageBox.Show(Config.Instance.Translator.translate("DownloadFailed", "Laden fehlgeschlagen") + " (" + file + ")");
						continue;
					}

					updaters.Add(new DataUpdater(Path.Combine(this.Folder, file), new Version(0, 0, 0, 0), this.activeArchive.DownloadBase));
				}
			}

			// Subscribed only for the duration of the loop below.
			UpdateManager.Instance.UpdateProgressInfo += UpdateManager_Instance_UpdateProgressInfo;
			IList<DataUpdater> downloaded = new List<DataUpdater>();
			foreach (DataUpdater updater in updaters) {
				try {
					// Steps run in the order cleanUp, download, install, finalizeUpdate. A failure
					// at any step shows a message, calls updateFailed and moves on to the next
					// file, so only files that complete every step reach downloaded.
					updater.cleanUp();

					this.labelProgress.Text = Config.Instance.Translator.translate("downloading", "Datei wird geladen") + " (" + updater.FileName + ")";
					this.labelProgressTxt = this.labelProgress.Text;
					// Refresh forces a repaint, since this loop blocks the UI thread.
					// labelProgressTxt is set only for the download step, so percentages are shown
					// only during downloading.
					this.labelProgress.Refresh();
					updater.download();

					this.labelProgress.Text = Config.Instance.Translator.translate("installing", "Datei wird entpackt") + " (" + updater.FileName + ")";
					this.labelProgress.Refresh();
					updater.install();

					this.labelProgress.Text = Config.Instance.Translator.translate("finalizing", "Laden wird abgeschlossen") + " (" + updater.FileName + ")";
					this.labelProgress.Refresh();
					updater.finalizeUpdate();
					downloaded.Add(updater);
				} catch {
					this.labelProgress.Text = "";
					this.labelProgress.Refresh();
					MessageBox.Show(Config.Instance.Translator.translate("DownloadFailed", "Laden fehlgeschlagen") + " (" + updater.FileName + ")");
					updater.updateFailed();
				}
			}
			UpdateManager.Instance.UpdateProgressInfo -= UpdateManager_Instance_UpdateProgressInfo;
			this.labelProgress.Text = Config.Instance.Translator.translate("done", "fertig");
			this.labelProgress.Refresh();

			// Only the files that were downloaded are opened.
			if (this.checkBoxOpenAfterDownload.Checked && downloaded.Count > 0) {
				Config.Instance.LastPathForImport = this.Folder;
				// Several files are opened through a "dir" importer on the directory of the first
				// one, and a single file through an "xml" importer.
				if (downloaded.Count > 1) {
					this.importer = DataManager.GetImporter("dir", Path.GetDirectoryName(downloaded[0].FullFileName));
				} else {
					this.importer = DataManager.GetImporter("xml", downloaded[0].FullFileName);
				}
			} else {
				this.importer = null;
			}

			// Stored by name so setArchives can reselect it next time.
			Config.Instance.LastArchive = this.allArchives[this.comboBoxArchives.SelectedIndex].Name;
			Config.Instance.save();
		}

		void UpdateManager_Instance_UpdateProgressInfo(UpdateManager upman) {
			this.labelProgress.Text = this.labelProgressTxt + " (" + upman.DownloadFileProgressPercent + "%)";
			// Update repaints at once, because the UI thread is busy downloading.
			this.labelProgress.Update();
		}

		/// <summary>
		/// Returns false for an empty list.
		/// </summary>
		private bool isItemChecked() {
			bool hasSelectedItems = false;

			for (int i = 0; i < this.checkedListBoxDownloads.Items.Count; i++) {
				if (this.checkedListBoxDownloads.GetItemChecked(i)) {
					hasSelectedItems = true;
				}
			}

			return hasSelectedItems;
		}

		void ButtonAllNoneClick(object sender, EventArgs e) {
			// Toggles between all and none: if any item is checked, all are unchecked, otherwise
			// all are checked. Each SetItemChecked raises ItemCheck, which updates the button.
			if (this.isItemChecked()) {
				for (int i = 0; i < this.checkedListBoxDownloads.Items.Count; i++) {
					this.checkedListBoxDownloads.SetItemChecked(i, false);
				}
			} else {
				for (int i = 0; i < this.checkedListBoxDownloads.Items.Count; i++) {
					this.checkedListBoxDownloads.SetItemChecked(i, true);
				}
			}
		}

		void ButtonEditArchivesClick(object sender, EventArgs e) {
			EditArchives ea = new EditArchives();
			ea.ShowDialog();
			// since the archives are active we have to update them here
			this.setArchives();
		}

		void ComboBoxArchivesSelectedIndexChanged(object sender, EventArgs e) {
			// Every archive switch clears the checks and fetches the list again.
			this.activeArchive = this.allArchives[this.comboBoxArchives.SelectedIndex];
			this.loadFileList();
		}
	}
}
