using System;
using System.Diagnostics;

namespace HistoryUtils
{
    /// <summary>Opens a URL or a folder with the desktop's opener.</summary>
    public static class Shell
    {
        /// <summary>
        /// On Linux through xdg-open, because Mono no longer opens a URL or a folder by itself;
        /// elsewhere through Process.Start.
        /// </summary>
        public static void open(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + target + "\"");
            else
                Process.Start(target);
        }
    }
}
