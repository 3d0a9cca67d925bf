using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HistoryExplorer.Tests
{
    /// <summary>Keeps the settings of the tests in a fresh folder and gives each test its own work folder.</summary>
    static class TestEnv
    {
        static TestEnv()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", newFolder());
        }

        public static string DataFolder { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"); } }

        /// <summary>A new empty folder under the temp folder.</summary>
        public static string newFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "hetest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Lets the program see a display scaled by factor, 1.5 for 144 DPI; null measures the display again.</summary>
        public static void scaleDisplay(float? factor)
        {
            typeof(HistoryDrawing.ScaleHelper).GetField("scaleFactor", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .SetValue(null, factor == null ? System.Drawing.SizeF.Empty : new System.Drawing.SizeF(factor.Value, factor.Value));
        }

        /// <summary>A copy of a file of data/ in a new folder.</summary>
        public static string copyOfData(string name)
        {
            string target = Path.Combine(newFolder(), name);
            File.Copy(Path.Combine(DataFolder, name), target);
            return target;
        }
    }
}
