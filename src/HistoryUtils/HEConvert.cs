using System;

namespace HistoryUtils
{
    public static class HEConvert
    {
        /// <summary>
        /// Shortens a path for display to at most max characters, keeping its start and its end,
        /// e.g. "C:\Users\...\Daten\a.xml".
        /// </summary>
        public static string ConvertToShortPath(string path, int max)
        {
            if (path == null || path.Length <= max)
                return path;
            int head = Math.Max(0, (max - 3) / 3);
            return path.Substring(0, head) + "..." + path.Substring(path.Length - (max - 3 - head));
        }

        public static int ConvertToInt(string text, int fallback)
        {
            int i;
            return int.TryParse(text, out i) ? i : fallback;
        }

        public static string ConvertCalenderTypeToString(BigDateTime.CalenderType calender)
        {
            return BigDateTime.CalenderNames[(int)calender];
        }

        /// <summary>Unknown text gives AD.</summary>
        public static BigDateTime.CalenderType ConvertStringToCalenderType(string text)
        {
            int i = Array.IndexOf(BigDateTime.CalenderNames, text);
            return i >= 0 ? (BigDateTime.CalenderType)i : BigDateTime.CalenderType.AD;
        }

        public static string ConvertToString(BigDateTime.ReliabilityCategory reliability)
        {
            return BigDateTime.Reliabilities[(int)reliability];
        }

        /// <summary>Unknown, blank or null text gives SURE_CERTAIN, the default of a new date.</summary>
        public static BigDateTime.ReliabilityCategory ConvertToReliability(string text)
        {
            int i = Array.IndexOf(BigDateTime.Reliabilities, text);
            return i >= 0 ? (BigDateTime.ReliabilityCategory)i : BigDateTime.ReliabilityCategory.SURE_CERTAIN;
        }
    }
}
