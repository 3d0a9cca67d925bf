using System;

namespace HistoryUtils
{
    /// <summary>
    /// A date on one time line from far before Christ to the future. Date holds the text as
    /// entered: a year, month.year or day.month.year, or the words for today and now. Text that
    /// doesn't read as a date is kept as typed, and IsValid is false then.
    /// </summary>
    public class BigDateTime
    {
        public enum CalenderType { BetterThanBC, AD }
        public enum ReliabilityCategory { SURE_CERTAIN, GuessedMax, unknown }
        public enum DisplayFormat { with_calender, without_calender }

        private static Translator T { get { return Config.Instance.Translator; } }

        public static string BeforeChristShortString { get { return T.translate("BeforeChristShort", "vC"); } }
        public static string AfterChristShortString { get { return T.translate("AfterChristShort", "nC"); } }
        /// <summary>Indexed by CalenderType.</summary>
        public static string[] CalenderNames { get { return new string[] { T.translate("BeforeChrist", "vor Christus"), T.translate("AfterChrist", "nach Christus") }; } }
        public static string[] CalenderNamesShort { get { return new string[] { BeforeChristShortString, AfterChristShortString }; } }
        /// <summary>Indexed by ReliabilityCategory.</summary>
        public static string[] Reliabilities { get { return new string[] { T.translate("SureCertain", "sicher"), T.translate("GuessedMax", "geschätzt"), T.translate("Unknown", "unbekannt") }; } }

        public static BigDateTime Min { get { return new BigDateTime(double.MinValue); } }
        public static BigDateTime Max { get { return new BigDateTime(double.MaxValue); } }

        public static CalenderType ConvertShortStringToCalenderType(string s)
        {
            return s == BeforeChristShortString ? CalenderType.BetterThanBC : CalenderType.AD;
        }

        private string date = "";
        private double fixedPosition = double.NaN;
        private long year;
        private int month, day;

        public BigDateTime() : this("", CalenderType.AD, ReliabilityCategory.SURE_CERTAIN) { }

        public BigDateTime(long year, CalenderType calender, ReliabilityCategory reliability)
            : this(year.ToString(), calender, reliability) { }

        public BigDateTime(string date, CalenderType calender, ReliabilityCategory reliability)
        {
            Calender = calender;
            Reliability = reliability;
            Date = date;
        }

        private BigDateTime(double position) : this()
        {
            fixedPosition = position;
        }

        public CalenderType Calender { get; set; }
        public ReliabilityCategory Reliability { get; set; }
        public DisplayFormat PreferedDisplayFormat { get; set; }
        public bool IsValid { get; private set; }
        public bool DateIsToday { get; private set; }
        public bool DateIsNow { get; private set; }

        public string Date
        {
            get { return date; }
            set
            {
                date = value == null ? "" : value.Trim();
                string lower = date.ToLower();
                DateIsToday = lower == "heute" || lower == "today" || lower == T.translate("today", "heute").ToLower();
                DateIsNow = lower == "jetzt" || lower == "now" || lower == T.translate("now", "jetzt").ToLower();
                IsValid = DateIsToday || DateIsNow || parse(date, out year, out month, out day);
            }
        }

        /// <summary>Reads "y", "m.y" or "d.m.y" with a real month and day.</summary>
        private static bool parse(string text, out long y, out int m, out int d)
        {
            y = 0; m = 0; d = 0;
            string[] parts = text.Split('.');
            if (parts.Length > 3 || !long.TryParse(parts[parts.Length - 1].Trim(), out y) || y < 0)
                return false;
            if (parts.Length >= 2 && (!int.TryParse(parts[parts.Length - 2].Trim(), out m) || m < 1 || m > 12))
                return false;
            if (parts.Length == 3 && (!int.TryParse(parts[0].Trim(), out d) || d < 1 || d > daysInMonth(y, m)))
                return false;
            return true;
        }

        private static int daysInMonth(long y, int m)
        {
            return m == 2 ? (y % 4 == 0 && (y % 100 != 0 || y % 400 == 0) ? 29 : 28) : (m == 4 || m == 6 || m == 9 || m == 11 ? 30 : 31);
        }

        /// <summary>The year on one axis: 1 BC is 0, 2 BC is -1.</summary>
        private double astronomicalYear { get { return Calender == CalenderType.BetterThanBC ? 1 - year : year; } }

        /// <summary>Start of the named period on the time line, in years.</summary>
        public double Position
        {
            get
            {
                if (!double.IsNaN(fixedPosition))
                    return fixedPosition;
                if (DateIsToday || DateIsNow)
                    return DateTime.Now.Year + (DateTime.Now.DayOfYear - 1) / 366.0;
                double p = astronomicalYear;
                if (month > 0)
                    p += (month - 1) / 12.0;
                if (day > 0)
                    p += (day - 1) / 12.0 / daysInMonth(year, month);
                return p;
            }
        }

        /// <summary>End of the named period: a year ends with the next year, a month with the next month.</summary>
        public double PeriodEnd
        {
            get
            {
                if (!double.IsNaN(fixedPosition) || DateIsToday || DateIsNow)
                    return Position;
                if (day > 0)
                    return Position + 1 / 12.0 / daysInMonth(year, month);
                return Position + (month > 0 ? 1 / 12.0 : 1);
            }
        }

        public static bool operator <(BigDateTime a, BigDateTime b) { return a.Position < b.Position; }
        public static bool operator >(BigDateTime a, BigDateTime b) { return a.Position > b.Position; }

        /// <summary>
        /// The middle of the period the text names, offsetYears later: a year gives its middle
        /// day (or month without exactDay), a month its middle day, a day itself.
        /// </summary>
        public BigDateTime getPeriodMiddle(long offsetYears, bool exactDay)
        {
            int m = month > 0 ? month : 7;
            int d = day > 0 ? day : (month > 0 ? (daysInMonth(year, m) + 1) / 2 : 1);
            string text = (exactDay || month > 0 ? d + "." : "") + m + "." + (year + offsetYears);
            return new BigDateTime(text, Calender, Reliability);
        }

        public string DisplayTextNoCal { get { return date; } }

        public string DisplayText
        {
            get
            {
                if (PreferedDisplayFormat == DisplayFormat.without_calender || DateIsToday || DateIsNow)
                    return DisplayTextNoCal;
                return DisplayTextNoCal + " " + CalenderNamesShort[(int)Calender];
            }
        }

        public BigDateTime copy()
        {
            return (BigDateTime)MemberwiseClone();
        }
    }
}
