/*
 * Holds the program settings as a string dictionary that is read once from settings.txt, when
 * Instance is first used, and written back only by save. Typed properties convert on every access:
 * get falls back to a default for a missing key, getBool, getInt and getFont parse the stored
 * text, and set stores the value's ToString. At start the stored fonts are copied into the
 * *Current properties. The translator is built lazily for the current language, and archives and
 * recent files are each packed into one delimited value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace HistoryUtils
{
    /// <summary>
    /// The settings, loaded at first use from settings.txt in ApplicationData/HistoryExplorer
    /// (one key=value a line) and written by save().
    /// </summary>
    public class Config
    {
        /// <summary>
        /// A data archive that files are downloaded from. Stored in the settings as "name$url",
        /// archives separated by "|".
        /// </summary>
        public class Archive
        {
            public Archive(string name, string downloadBase, bool isDefault)
            {
                Name = name;
                DownloadBase = downloadBase;
                IsDefault = isDefault;
            }
            public string Name { get; set; }
            public string DownloadBase { get; set; }
            public bool IsDefault { get; private set; }

            public override string ToString() { return Name; }

            /// <summary>Reads a line "name|url" of listofarchives.txt; null for a line it can't read.</summary>
            public static Archive FromString(string line)
            {
                // A null line counts as empty. Both parts are trimmed and must be non-empty, so
                // "Name|url" gives an archive, while "Name|" or "a|b|c" give null. Archives read
                // this way are marked as default.
                string[] parts = (line ?? "").Split('|');
                if (parts.Length != 2 || parts[0].Trim() == "" || parts[1].Trim() == "")
                    return null;
                return new Archive(parts[0].Trim(), parts[1].Trim(), true);
            }
        }

        public static readonly Font DefaultChartFont = new Font("Microsoft Sans Serif", 8.25F);
        public static readonly Font DefaultChartBigFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
        public static readonly Font DefaultChartTitleFont = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);
        public const string DefaultLanguage = "de";

        private static Config instance;
        public static Config Instance
        {
            get
            {
                // The first access runs the constructor and so reads the settings file; later
                // accesses reuse the same object.
                if (instance == null)
                    instance = new Config();
                return instance;
            }
        }

        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private Translator translator;

        public static string SettingsFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "HistoryExplorer", "settings.txt"); }
        }

        private Config()
        {
            if (File.Exists(SettingsFile))
            {
                foreach (string line in File.ReadAllLines(SettingsFile))
                {
                    // The key ends at the first '=', so "DownloadBase=a=b" stores "a=b". Lines
                    // without '=', or starting with it, are skipped, and a repeated key keeps its
                    // last value.
                    int i = line.IndexOf('=');
                    if (i > 0)
                        values[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
            // This must come after the values are loaded, because the stored-font properties read
            // them.
            ChartFontCurrent = ChartFont;
            ChartBigFontCurrent = ChartBigFont;
            ChartTitleFontCurrent = ChartTitleFont;
        }

        public void save()
        {
            // The settings folder may not exist yet when settings are first saved.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in values)
                lines.Add(kv.Key + "=" + kv.Value);
            // Lines come out in dictionary order, and lines the constructor skipped are not
            // written back.
            File.WriteAllLines(SettingsFile, lines.ToArray());
        }

        private string get(string key, string def)
        {
            string v;
            return values.TryGetValue(key, out v) ? v : def;
        }
        private void set(string key, object value)
        {
            // Null removes the key, so the getter falls back to its default again. Line breaks
            // become spaces because each value must fit on one line of the settings file.
            if (value == null)
                values.Remove(key);
            else
                values[key] = value.ToString().Replace("\r", " ").Replace("\n", " ");
        }
        /// <summary>
        /// bool.ToString gives "True" or "False", and set stores the same text. Any other text,
        /// such as "true", reads as false.
        /// </summary>
        private bool getBool(string key, bool def) { return get(key, def.ToString()) == true.ToString(); }
        private int getInt(string key, int def) { return HEConvert.ConvertToInt(get(key, null), def); }
        private Font getFont(string key, Font def)
        {
            // If the converter can't read the stored text it throws, and the default font is
            // returned instead.
            try { return (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(get(key, null)); }
            catch { return def; }
        }
        private void setFont(string key, Font font) { set(key, TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(font)); }

        public Translator Translator
        {
            get
            {
                // The translator is built on first use, for the language in effect at that moment.
                if (translator == null)
                    translator = new Translator(Language);
                return translator;
            }
        }
        public string Language
        {
            get { return get("Language", DefaultLanguage); }
            // Dropping the translator makes the next Translator access load the texts of the new
            // language.
            set { set("Language", value); translator = null; }
        }

        /// <summary>The site that the data archives, the program version and the licence server are asked at.</summary>
        public string DownloadBase { get { return get("DownloadBase", "https://www.product-site.example"); } set { set("DownloadBase", value); } }
        public string LicenseKey { get { return get("LicenseKey", ""); } set { set("LicenseKey", value); } }
        public string LastPathForImport { get { return get("LastPathForImport", ""); } set { set("LastPathForImport", value); } }
        public string LastArchive { get { return get("LastArchive", ""); } set { set("LastArchive", value); } }
        /// <summary>The data to reopen at start.</summary>
        public string ImporterType { get { return get("ImporterType", null); } set { set("ImporterType", value); } }
        public string ImporterRessource { get { return get("ImporterRessource", null); } set { set("ImporterRessource", value); } }
        public bool IsDebugMode { get { return getBool("IsDebugMode", false); } set { set("IsDebugMode", value); } }
        public bool ShowEditorForNonWindowsOS { get { return getBool("ShowEditorForNonWindowsOS", false); } set { set("ShowEditorForNonWindowsOS", value); } }
        public bool ShowPanels { get { return getBool("ShowPanels", false); } set { set("ShowPanels", value); } }
        public bool ShowPanelBorders { get { return getBool("ShowPanelBorders", false); } set { set("ShowPanelBorders", value); } }
        public bool ShowTimeScale { get { return getBool("ShowTimeScale", true); } set { set("ShowTimeScale", value); } }
        public bool ShowTimeScaleBeforeCreationAndForFuture { get { return getBool("ShowTimeScaleBeforeCreationAndForFuture", true); } set { set("ShowTimeScaleBeforeCreationAndForFuture", value); } }
        public bool AutoGroupItems { get { return getBool("AutoGroupItems", true); } set { set("AutoGroupItems", value); } }
        public int DefaultWidthImageImport { get { return getInt("DefaultWidthImageImport", 100); } set { set("DefaultWidthImageImport", value); } }
        public int DefaultHeightImageImport { get { return getInt("DefaultHeightImageImport", 100); } set { set("DefaultHeightImageImport", value); } }
        public int MaxExportSize { get { return getInt("MaxExportSize", 9216); } set { set("MaxExportSize", value); } }
        public int MinImageWidthHeight { get { return 10; } }

        public BigDateTime OffsetCreationConfig
        {
            get { return new BigDateTime(get("OffsetCreation", ""), BigDateTime.CalenderType.BetterThanBC, BigDateTime.ReliabilityCategory.GuessedMax); }
            set { set("OffsetCreation", value.Date); }
        }
        public BigDateTime OffsetSecondComingConfig
        {
            get { return new BigDateTime(get("OffsetSecondComing", ""), BigDateTime.CalenderType.AD, BigDateTime.ReliabilityCategory.GuessedMax); }
            set { set("OffsetSecondComing", value.Date); }
        }

        /// <summary>The stored chart fonts; the *Current ones are those in use now.</summary>
        public Font ChartFont { get { return getFont("ChartFont", DefaultChartFont); } set { setFont("ChartFont", value); } }
        public Font ChartBigFont { get { return getFont("ChartBigFont", DefaultChartBigFont); } set { setFont("ChartBigFont", value); } }
        public Font ChartTitleFont { get { return getFont("ChartTitleFont", DefaultChartTitleFont); } set { setFont("ChartTitleFont", value); } }
        public Font ChartFontCurrent { get; set; }
        public Font ChartBigFontCurrent { get; set; }
        public Font ChartTitleFontCurrent { get; set; }

        /// <summary>Archives that the user added, stored as "name$url|name$url".</summary>
        public List<Archive> UserDefindedArchives
        {
            get
            {
                List<Archive> archives = new List<Archive>();
                // Each "name$url" entry is split at '$'. An entry without '$' becomes an archive
                // with an empty url, and empty entries between separators are skipped. User
                // archives are never marked as default.
                foreach (string a in get("UserArchives", "").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = a.Split('$');
                    archives.Add(new Archive(parts[0], parts.Length > 1 ? parts[1] : "", false));
                }
                return archives;
            }
            set
            {
                List<string> parts = new List<string>();
                foreach (Archive a in value)
                    parts.Add(a.Name + "$" + a.DownloadBase);
                set("UserArchives", string.Join("|", parts.ToArray()));
            }
        }

        /// <summary>Newest first, without duplicates, at most 10.</summary>
        public IList<string> RecentFiles
        {
            // Each read builds a new list, so changing the returned list has no effect on the
            // settings.
            get { return new List<string>(get("RecentFiles", "").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries)); }
        }

        public void addEntryToRecentFilesList(string file)
        {
            IList<string> files = RecentFiles;
            // Removing the file first moves it to the front instead of listing it twice: with a,
            // b, c stored, adding b gives b, a, c. Entries past the tenth are dropped from the
            // end.
            files.Remove(file);
            files.Insert(0, file);
            while (files.Count > 10)
                files.RemoveAt(files.Count - 1);
            set("RecentFiles", string.Join("|", new List<string>(files).ToArray()));
        }

        public Version Version { get { return Assembly.GetExecutingAssembly().GetName().Version; } }

        public bool RunsOnWine
        {
            get
            {
                // Only Windows NT platforms are checked; on any other platform this is false.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    return false;
                // True when this key opens under LocalMachine; the key is disposed right after the
                // check.
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Wine"))
                    return key != null;
            }
        }

        public string UserFolder { get { return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments); } }
        public string DefaultDataFolder { get { return Path.Combine(UserFolder, "HistoryExplorer"); } }
    }
}
