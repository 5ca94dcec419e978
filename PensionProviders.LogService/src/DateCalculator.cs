/*
 * Computes tax week numbers for a tax year that begins on month TaxYearStartMonth, day
 * TaxYearStartDay, and exposes a Now clock that can be pinned to a fixed value.
 */
namespace PensionProviders.LogService
{
    using System;

    public static class DateCalculator
    {
        public const int TaxYearStartMonth = 4;
        public const int TaxYearEndMonth = 4;
        public const int TaxYearStartDay = 06;
        public const int TaxYearEndday = 05;

        public static readonly DateTime MinDate = new DateTime(1899, 12, 31);

        private static DateTime _now;
        public static DateTime Now
        {
            get
            {
                // The unset field equals DateTime.MinValue, so Now reads the system clock until a
                // value is assigned and again after MinValue is assigned.
                if (_now == DateTime.MinValue)
                    return DateTime.Now;

                return _now;
            }
            set
            { 
                _now = value;
            }
        }

        public static int GetTaxWeek(DateTime? date)
        {
            var taxWeek = 0;
            if (date.HasValue)
                taxWeek = GetTaxWeek(date.Value);

            return taxWeek;
        }

        public static int GetTaxWeek(DateTime date)
        {
            var taxWeek = 0;

            if (date > MinDate)
            {
                var taxYear = date.Year;

                if ((date.Month < TaxYearStartMonth) || ((date.Month == TaxYearStartMonth) && (date.Day < TaxYearStartDay)))
                    taxYear -= 1;

                var taxYearStart = new DateTime(taxYear, TaxYearStartMonth, TaxYearStartDay);
                // Whole weeks elapsed plus one: the start day is week 1, and a date 13 days later
                // gives 13 / 7 = 1, so week 2. Dates on or before MinDate give 0.
                taxWeek = (((date - taxYearStart).Days / 7) + 1);
            }

            return taxWeek;
        }
    }
}
