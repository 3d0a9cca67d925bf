using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

using HistoryData;
using HistoryUtils;

namespace HistoryExplorerUpdate {
	public delegate void UpdateManagerEventHandler(UpdateManager upman);

	/// <summary>
	/// Knows which updates the server offers (from the last recheckForUpdate) and runs them.
	/// </summary>
	public class UpdateManager {
		private static UpdateManager instance;
		public static UpdateManager Instance {
			get {
				if (instance == null) {
					instance = new UpdateManager();
				}
				return instance;
			}
		}

		/// <summary>Raised when a check for updates has finished.</summary>
		public event UpdateManagerEventHandler UpdateInfo;
		/// <summary>Raised while a file downloads.</summary>
		public event UpdateManagerEventHandler UpdateProgressInfo;

		public int DownloadFileCurrent { get; private set; }
		public int DownloadFileCount { get; private set; }
		public int DownloadFileProgressPercent { get; private set; }

		private IList<DataUpdater> dataUpdaters = new List<DataUpdater>();
		private bool softwareUpdateAvailable;

		public bool updatesAvailable(string type) {
			if (type == DataUpdater.UpdaterType) {
				return this.dataUpdaters.Count > 0;
			}
			return type == SoftwareUpdater.UpdaterType && this.softwareUpdateAvailable;
		}

		/// <summary>
		/// Asks the server (synchronously, with a short timeout) for newer versions of the open
		/// files that came from an archive and of the program, then raises UpdateInfo.
		/// </summary>
		public void recheckForUpdate() {
			IList<DataUpdater> updaters = new List<DataUpdater>();
			if (DataManager.Importer != null) {
				// versions.txt is read once per archive.
				Dictionary<string, Dictionary<string, string>> versionsOfArchive = new Dictionary<string, Dictionary<string, string>>();
				foreach (Importer imp in DataManager.Importer.FileImporters) {
					string downloadBase = imp.Information.DownloadBase;
					if (string.IsNullOrEmpty(downloadBase) || imp.Resource == null) {
						continue;
					}
					if (!versionsOfArchive.ContainsKey(downloadBase)) {
						versionsOfArchive[downloadBase] = ReadVersions(downloadBase);
					}
					Version local = ParseVersion(imp.Information.Version);
					string server;
					if (versionsOfArchive[downloadBase].TryGetValue(Path.GetFileName(imp.Resource), out server) && ParseVersion(server) > local) {
						updaters.Add(new DataUpdater(imp.Resource, local, downloadBase));
					}
				}
			}
			this.dataUpdaters = updaters;

			this.softwareUpdateAvailable = false;
			try {
				string serverVersion = DownloadText(Config.Instance.DownloadBase + "/download/software/version.txt");
				this.softwareUpdateAvailable = ParseVersion(serverVersion) > ParseVersion(Config.Instance.Version.ToString());
			} catch { }

			if (this.UpdateInfo != null) {
				this.UpdateInfo(this);
			}
		}

		/// <summary>
		/// Runs the offered updates of the given type. A data file whose update fails stays as it was.
		/// </summary>
		public void update(string type) {
			if (type == SoftwareUpdater.UpdaterType) {
				SoftwareUpdater.install();
				return;
			}
			if (type != DataUpdater.UpdaterType) {
				return;
			}
			this.DownloadFileCount = this.dataUpdaters.Count;
			this.DownloadFileCurrent = 0;
			foreach (DataUpdater updater in this.dataUpdaters) {
				this.DownloadFileCurrent++;
				try {
					updater.cleanUp();
					updater.download();
					updater.install();
					updater.finalizeUpdate();
				} catch {
					updater.updateFailed();
				}
			}
			this.dataUpdaters = new List<DataUpdater>();
		}

		/// <summary>
		/// Ends the program. The windows are closed first: a window still open when the process
		/// ends is finalized on a dying runtime (Mono fails there).
		/// </summary>
		public static void terminateProcess() {
			System.Windows.Forms.Application.Exit();
			Environment.Exit(0);
		}

		internal void reportProgress(int percent) {
			this.DownloadFileProgressPercent = percent;
			if (this.UpdateProgressInfo != null) {
				this.UpdateProgressInfo(this);
			}
		}

		/// <summary>Reads an archive's versions.txt ("file version" lines); empty when it can't be read.</summary>
		internal static Dictionary<string, string> ReadVersions(string downloadBase) {
			Dictionary<string, string> versions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			try {
				foreach (string line in DownloadText(downloadBase + "/download/historydata/versions.txt").Split('\n')) {
					int i = line.Trim().LastIndexOf(' ');
					if (i > 0) {
						versions[line.Trim().Substring(0, i).Trim()] = line.Trim().Substring(i + 1);
					}
				}
			} catch { }
			return versions;
		}

		/// <summary>
		/// A version with all four parts set, so "1.1" equals "1.1.0.0"; missing or unreadable text is 0.0.0.0.
		/// </summary>
		internal static Version ParseVersion(string text) {
			Version v;
			if (text == null || !Version.TryParse(text.Trim(), out v)) {
				return new Version(0, 0, 0, 0);
			}
			return new Version(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0));
		}

		private static string DownloadText(string url) {
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.Timeout = 5000;
			request.ReadWriteTimeout = 5000;
			using (WebResponse response = request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream())) {
				return reader.ReadToEnd();
			}
		}
	}
}
