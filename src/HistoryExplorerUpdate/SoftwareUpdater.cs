using System.Diagnostics;

using HistoryUtils;

namespace HistoryExplorerUpdate {
	/// <summary>
	/// The program update. The server names no installer, so the update opens the product site
	/// (Config.DownloadBase) for the user to download the new version there.
	/// </summary>
	public static class SoftwareUpdater {
		public static readonly string UpdaterType = "software";

		internal static void install() {
			Process.Start(Config.Instance.DownloadBase);
		}
	}
}
