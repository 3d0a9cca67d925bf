using System;
using System.IO;
using System.Net;

using ICSharpCode.SharpZipLib.Zip;

namespace HistoryExplorerUpdate {
	/// <summary>
	/// Downloads one data file of an archive (&lt;file&gt;.zip, the file with its images under
	/// images/) and puts it in place of fullFileName. Until finalizeUpdate, only temp files
	/// beside the target are written, so a failed try leaves the earlier file whole.
	/// </summary>
	public class DataUpdater {
		public static readonly string UpdaterType = "data";

		private string fullFileName;
		private string downloadBase;
		// The version in versions.txt, null while unknown.
		private string newVersion;

		/// <param name="currentVersion">The file's version now (0.0.0.0 for a new download); the
		/// version recorded after the update is the server's.</param>
		public DataUpdater(string fullFileName, Version currentVersion, string downloadBase) {
			this.fullFileName = fullFileName;
			this.downloadBase = downloadBase;
		}

		public string FileName {
			get { return Path.GetFileName(this.fullFileName); }
		}

		public string FullFileName {
			get { return this.fullFileName; }
		}

		private string TempZip {
			get { return this.fullFileName + ".download"; }
		}

		private string TempFolder {
			get { return this.fullFileName + ".unpack"; }
		}

		/// <summary>Removes the leftovers of an earlier try.</summary>
		public void cleanUp() {
			if (File.Exists(this.TempZip)) {
				File.Delete(this.TempZip);
			}
			if (Directory.Exists(this.TempFolder)) {
				Directory.Delete(this.TempFolder, true);
			}
		}

		/// <summary>
		/// Downloads &lt;downloadBase&gt;/download/historydata/&lt;file&gt;.zip (lower case, as the
		/// Editor's share zip names it) to a temp file. Throws when the server has no such file.
		/// </summary>
		public void download() {
			UpdateManager.ReadVersions(this.downloadBase).TryGetValue(this.FileName, out this.newVersion);

			WebRequest request = WebRequest.Create(this.downloadBase + "/download/historydata/" + this.FileName.ToLower() + ".zip");
			using (WebResponse response = request.GetResponse())
			using (Stream input = response.GetResponseStream())
			using (Stream output = File.Create(this.TempZip)) {
				long length = response.ContentLength;
				long done = 0;
				byte[] buffer = new byte[16384];
				int read;
				while ((read = input.Read(buffer, 0, buffer.Length)) > 0) {
					output.Write(buffer, 0, read);
					done += read;
					if (length > 0) {
						UpdateManager.Instance.reportProgress((int)(done * 100 / length));
					}
				}
			}
		}

		/// <summary>
		/// Unpacks the downloaded zip into a temp folder. Entry names may use "\" or "/"; an entry
		/// that would land outside the folder fails the update.
		/// </summary>
		public void install() {
			string baseFull = Path.GetFullPath(this.TempFolder) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(baseFull);
			using (ZipFile zip = new ZipFile(this.TempZip)) {
				foreach (ZipEntry entry in zip) {
					if (!entry.IsFile) {
						continue;
					}
					string name = entry.Name.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
					string target = Path.GetFullPath(Path.Combine(baseFull, name));
					if (!target.StartsWith(baseFull, StringComparison.Ordinal)) {
						throw new IOException("Zip entry outside the folder: " + entry.Name);
					}
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					using (Stream input = zip.GetInputStream(entry))
					using (Stream output = File.Create(target)) {
						input.CopyTo(output);
					}
				}
			}
		}

		/// <summary>
		/// Records the archive and the server's version in the unpacked file, then moves its images
		/// into the images folder beside the target and the file into place.
		/// </summary>
		public void finalizeUpdate() {
			string file = this.findDataFile();
			HistoryData.XmlData data = new HistoryData.XmlData(file);
			data.Information.DownloadBase = this.downloadBase;
			if (this.newVersion != null) {
				data.Information.Version = this.newVersion;
			}
			data.Information.Modified = true;
			data.save();

			string images = Path.Combine(this.TempFolder, "images");
			if (Directory.Exists(images)) {
				string targetImages = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(this.fullFileName)), "images");
				Directory.CreateDirectory(targetImages);
				foreach (string img in Directory.GetFiles(images)) {
					File.Copy(img, Path.Combine(targetImages, Path.GetFileName(img)), true);
				}
			}
			File.Copy(file, this.fullFileName, true);
			this.cleanUp();
		}

		/// <summary>Removes the temp files; the earlier file is left as it was.</summary>
		public void updateFailed() {
			try {
				this.cleanUp();
			} catch { }
		}

		/// <summary>
		/// The data file of the zip: the file at its top level, preferring one named like the target.
		/// </summary>
		private string findDataFile() {
			string[] files = Directory.GetFiles(this.TempFolder);
			if (files.Length == 0) {
				throw new FileNotFoundException("No data file in the zip", this.FileName);
			}
			foreach (string f in files) {
				if (string.Equals(Path.GetFileName(f), this.FileName, StringComparison.OrdinalIgnoreCase)) {
					return f;
				}
			}
			return files[0];
		}
	}
}
