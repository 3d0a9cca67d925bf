/*
 * Loads the texts of one display language into a dictionary and looks them up by key. A lookup
 * falls back to a given default, or to the key itself. Languages lists the names of the available
 * language files.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace HistoryUtils
{
    /// <summary>
    /// Texts of one display language, read from lang/&lt;language&gt;.txt beside the program, one
    /// key=value a line.
    /// </summary>
    public class Translator
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public static string LanguageFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang"); }
        }

        public Translator(string language)
        {
            string file = Path.Combine(LanguageFolder, language + ".txt");
            // A missing language file leaves the dictionary empty, so every lookup returns its
            // fallback.
            if (!File.Exists(file))
                return;
            foreach (string line in File.ReadAllLines(file))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                    texts[line.Substring(0, i).Trim()] = line.Substring(i + 1).Replace("\\n", "\r\n");
            }
        }

        /// <summary>The languages whose file ships.</summary>
        public IList<string> Languages
        {
            get
            {
                List<string> languages = new List<string>();
                if (Directory.Exists(LanguageFolder))
                    foreach (string file in Directory.GetFiles(LanguageFolder, "*.txt"))
                        languages.Add(Path.GetFileNameWithoutExtension(file));
                // Files de.txt and en.txt, for example, give the sorted names "de" and "en".
                languages.Sort();
                return languages;
            }
        }

        public string translate(string key, string def)
        {
            string text;
            // A null key skips the dictionary and returns def.
            return key != null && texts.TryGetValue(key, out text) ? text : def;
        }

        public string translate(string key)
        {
            // A key with no text returns the key itself, so missing translations still show
            // something readable.
            return translate(key, key);
        }
    }
}
