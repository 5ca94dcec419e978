using System;

namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// UK tax calendar: the tax year runs from 6 April to 5 April, tax week 1 is 6 to 12 April
    /// (week 53 is the one or two days left before 5 April) and tax month 1 is 6 April to 5 May.
    /// </summary>
    public static class DateHelper
    {
        private const int FirstDayOfTaxMonth = 6;
        private const int DaysInWeek = 7;

        public static DateTime GetStartOfTaxYear(DateTime date)
        {
            var year = date.Month < 4 || (date.Month == 4 && date.Day < FirstDayOfTaxMonth) ? date.Year - 1 : date.Year;
            return new DateTime(year, 4, FirstDayOfTaxMonth);
        }

        public static DateTime GetEndOfTaxYear(DateTime date)
        {
            return GetStartOfTaxYear(date).AddYears(1).AddDays(-1);
        }

        /// <summary>
        /// No date gives no start of tax year.
        /// </summary>
        public static DateTime? GetStartOfTaxYear(DateTime? date)
        {
            return date.HasValue ? GetStartOfTaxYear(date.Value) : (DateTime?)null;
        }

        /// <summary>
        /// No date gives no end of tax year.
        /// </summary>
        public static DateTime? GetEndOfTaxYear(DateTime? date)
        {
            return date.HasValue ? GetEndOfTaxYear(date.Value) : (DateTime?)null;
        }

        /// <summary>
        /// No date gives tax week 0.
        /// </summary>
        public static int GetTaxWeek(DateTime? date)
        {
            return date.HasValue ? GetTaxWeek(date.Value) : 0;
        }

        /// <summary>
        /// No date gives tax month 0.
        /// </summary>
        public static int GetTaxMonth(DateTime? date)
        {
            return date.HasValue ? GetTaxMonth(date.Value) : 0;
        }

        public static int GetTaxWeek(DateTime date)
        {
            return (date.Date - GetStartOfTaxYear(date)).Days / DaysInWeek + 1;
        }

        public static DateTime GetStartOfTaxWeek(DateTime date)
        {
            return GetStartOfTaxYear(date).AddDays((GetTaxWeek(date) - 1) * DaysInWeek);
        }

        /// <summary>
        /// The last day of the tax week; week 53 ends with the tax year.
        /// </summary>
        public static DateTime GetEndOfTaxWeek(DateTime date)
        {
            var end = GetStartOfTaxWeek(date).AddDays(DaysInWeek - 1);
            var endOfTaxYear = GetEndOfTaxYear(date);
            return end > endOfTaxYear ? endOfTaxYear : end;
        }

        public static int GetTaxMonth(DateTime date)
        {
            var start = GetStartOfTaxMonth(date);
            return (start.Year - GetStartOfTaxYear(date).Year) * 12 + start.Month - 3;
        }

        public static DateTime GetStartOfTaxMonth(DateTime date)
        {
            var start = new DateTime(date.Year, date.Month, FirstDayOfTaxMonth);
            return date.Day < FirstDayOfTaxMonth ? start.AddMonths(-1) : start;
        }

        public static DateTime GetEndOfTaxMonth(DateTime date)
        {
            return GetStartOfTaxMonth(date).AddMonths(1).AddDays(-1);
        }

        public static DateTime AddWeeks(DateTime date, int weeks)
        {
            return date.AddDays(weeks * DaysInWeek);
        }

        /// <summary>
        /// The later of two dates; a missing date gives way to the other.
        /// </summary>
        public static DateTime? Max(DateTime? first, DateTime? second)
        {
            if (!first.HasValue) return second;
            if (!second.HasValue) return first;
            return first.Value >= second.Value ? first : second;
        }

        /// <summary>
        /// The earlier of two dates; a missing date gives way to the other.
        /// </summary>
        public static DateTime? Min(DateTime? first, DateTime? second)
        {
            if (!first.HasValue) return second;
            if (!second.HasValue) return first;
            return first.Value <= second.Value ? first : second;
        }
    }
}
