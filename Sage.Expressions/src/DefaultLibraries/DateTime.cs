using System.Globalization;

namespace Sage.Expressions.DefaultLibraries
{
    /// <summary>
    /// Date and time functions. Now and UtcNow give a new value on each call, hence
    /// ForceSideEffects.
    /// </summary>
    [FunctionLibrary(FunctionLibraryOptions.ForceSideEffects)]
    public static class DateTime
    {
        /// <summary>
        /// Reads a date and time in the current culture's forms (or ISO 8601).
        /// </summary>
        public static System.DateTime ParseDateTime(string value)
        {
            return System.DateTime.Parse(value, CultureInfo.CurrentCulture);
        }

        public static string DateTimeToString(System.DateTime value)
        {
            return value.ToString();
        }

        public static string DateTimeToFormattedString(System.DateTime value, string format)
        {
            return value.ToString(format);
        }

        public static System.DateTime Now()
        {
            return System.DateTime.Now;
        }

        public static System.DateTime UtcNow()
        {
            return System.DateTime.UtcNow;
        }

        public static System.TimeSpan Days(double value)
        {
            return System.TimeSpan.FromDays(value);
        }

        public static System.TimeSpan Hours(double value)
        {
            return System.TimeSpan.FromHours(value);
        }

        public static System.TimeSpan Minutes(double value)
        {
            return System.TimeSpan.FromMinutes(value);
        }

        public static System.TimeSpan Seconds(double value)
        {
            return System.TimeSpan.FromSeconds(value);
        }

        public static System.TimeSpan Milliseconds(double value)
        {
            return System.TimeSpan.FromMilliseconds(value);
        }

        public static System.TimeSpan Ticks(long value)
        {
            return System.TimeSpan.FromTicks(value);
        }

        public static int DaysInMonth(int year, int month)
        {
            return System.DateTime.DaysInMonth(year, month);
        }

        public static bool IsLeapYear(int year)
        {
            return System.DateTime.IsLeapYear(year);
        }

        public static System.DayOfWeek DayOfWeek(System.DateTime value)
        {
            return value.DayOfWeek;
        }

        /// <summary>
        /// The Monday on or before the date (weeks start on Monday).
        /// </summary>
        public static System.DateTime StartOfWeek(System.DateTime value)
        {
            return value.Date.AddDays(-(((int)value.DayOfWeek + 6) % 7));
        }

        /// <summary>
        /// The ISO 8601 week number: week 1 is the week (Monday to Sunday) that holds the year's
        /// first Thursday, so a date may belong to the week of the year before or after.
        /// </summary>
        public static int WeekOfYear(System.DateTime value)
        {
            System.DateTime thursday = StartOfWeek(value).AddDays(3);
            return (thursday.DayOfYear - 1) / 7 + 1;
        }

        /// <summary>
        /// The number of whole months from one date to another: a month is whole once the day of
        /// the month is reached again.
        /// </summary>
        public static int TotalWholeMonths(System.DateTime from, System.DateTime to)
        {
            int months = (to.Year - from.Year) * 12 + to.Month - from.Month;
            return (to.Day < from.Day) ? months - 1 : months;
        }
    }
}
