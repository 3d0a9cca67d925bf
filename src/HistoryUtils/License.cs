using System;
using System.IO;
using System.Net;

namespace HistoryUtils
{
    /// <summary>
    /// The program is temporary unless the licence server confirmed a key
    /// (&lt;DownloadBase&gt;/license/check?key=... answering "OK"). Nothing else confirms one.
    /// </summary>
    public class License
    {
        private static License license;

        public static License getLicense()
        {
            if (license == null)
            {
                license = new License();
                // A stored key counts only once the server confirms it again.
                if (!string.IsNullOrEmpty(Config.Instance.LicenseKey))
                    license.IsTemporary = !Ask(Config.Instance.LicenseKey, 3000);
            }
            return license;
        }

        private License()
        {
            IsTemporary = true;
        }

        public bool IsTemporary { get; private set; }

        /// <summary>
        /// Asks the licence server about key; a confirmed key is stored in the settings. Returns
        /// whether it was confirmed.
        /// </summary>
        public bool check(string key)
        {
            if (!Ask(key, 10000))
                return false;
            IsTemporary = false;
            Config.Instance.LicenseKey = key;
            Config.Instance.save();
            return true;
        }

        private static bool Ask(string key, int timeout)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Config.Instance.DownloadBase + "/license/check?key=" + Uri.EscapeDataString(key ?? ""));
                request.Timeout = timeout;
                request.ReadWriteTimeout = timeout;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    return response.StatusCode == HttpStatusCode.OK && reader.ReadToEnd().Trim() == "OK";
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
