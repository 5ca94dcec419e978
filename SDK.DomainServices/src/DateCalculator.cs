using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// Functions to give the date of the start and end of each tax year.
    /// </summary>
    public class DateCalculator : IDateCalculator
    {
        /// <summary>
        /// Dates on or before this give tax week and tax month 0.
        /// </summary>
        public static readonly DateTime MinDate = new DateTime(1899, 12, 31);
        public const int TaxYearStartMonth = 4; // April
        public const int TaxYearEndMonth = 4; // April

        /// <summary>
        /// Earliest possible start of the tax year - April 6th.
        /// </summary>
        public const int TaxYearStartDay = 6;

        /// <summary>
        /// Last day of the tax year - April 5th.
        /// </summary>
        public const int TaxYearEndday = 5;

        /// <summary>
        /// DateTime.MinValue means unset, so Now falls back to the system clock. Assigning MinValue
        /// restores that behaviour.
        /// </summary>
        private static DateTime _now;

        /// <summary>
        /// Hook method to set a time in the past
        /// </summary>
        public static DateTime Now
        {
            get
            {
                if (_now == DateTime.MinValue)
                {
                    return DateTime.Now;
                }
                return _now;
            }
            set
            {
                _now = value;
            }
        }

        /// <summary>
        /// Gets the Today, it is based of Now so that we can use a time in the Past
        /// to set this into the past if needed
        /// </summary>
        public static DateTime Today
        {
            get
            {
                return Now.Date;
            }
        }

        /// <summary>
        /// Calculates the tax week for a specified date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public int GetTaxWeek(DateTime? date)
        {
            if (date.HasValue)
            {
                return GetTaxWeek(date.Value);
            }
            return 0;
        }

        /// <summary>
        /// Calculates the tax week for a specified date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>

        public int GetTaxWeek(DateTime date)
        {
            // 6 to 12 April is week 1 and 13 April starts week 2. 5 April 2021 is 364 days after 6
            // April 2020, so 364 / 7 = 52, plus 1 gives week 53.
            if (date > MinDate)
            {
                var taxYearStart = date.Year;

                // Dates before 6 April belong to the tax year that began in the previous calendar
                // year.
                if (date.Month < TaxYearStartMonth || (date.Month == TaxYearStartMonth && date.Day < TaxYearStartDay))
                {
                    taxYearStart--;
                }
                var taxYearDate = new DateTime(taxYearStart, TaxYearStartMonth, TaxYearStartDay);

                return ((date - taxYearDate).Days / 7) + 1;
            }
            return 0;
        }

        /// <summary>
        /// Calculates the tax month for the specified date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public int GetTaxMonth(DateTime? date)
        {
            if (date.HasValue)
            {
                return GetTaxMonth(date.Value);
            }
            return 0;
        }

        /// <summary>
        /// Calculates the tax month for the specified date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public int GetTaxMonth(DateTime date)
        {
            if (date > MinDate)
            {
                // From the 6th of April, the result is tax month 1. For example, 10 May gives 5 -
                // 3 = 2, while 3 May gives 1. 3 April gives 0, which wraps to 12, and 3 March
                // gives -1, which wraps to 11.
                var result = date.Month - 3;

                if (date.Day < TaxYearStartDay)
                {
                    result--;
                }

                if (result < 1)
                {
                    result += 12;
                }
                return result;
            }
            return 0;
        }

        /// <summary>
        /// Gets the short name to represent the start of a tax year.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public string GetShortTaxYearStart(DateTime date)
        {
            // MinValue and MaxValue act as sentinels and give "00". For 10 May 2021 the year ends
            // on 5 April 2022, so this gives "21".
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return "00";
            }
            var year = (YearEndDateForDate(date).Year - 1).ToString();
            return year.Substring(year.Length - 2, 2);
        }

        /// <summary>
        /// Gets the short name to represent the end of a tax year.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public string GetShortTaxYearEnd(DateTime date)
        {
            // For 10 May 2021 this gives "22", the last two digits of the year in which that tax
            // year ends.
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return "00";
            }
            var year = YearEndDateForDate(date).Year.ToString();
            return year.Substring(year.Length - 2, 2);
        }

        /// <summary>
        /// Calculates the start of the tax year for a specified date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public DateTime YearStartDateForDate(DateTime date)
        {
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return date;
            }
            // The start is the day after the previous year end, so an end of 5 April 2022 gives 6
            // April 2021.
            return new DateTime(YearEndDateForDate(date).Year - 1, 4, 6);
        }

        /// <summary>
        /// Calculates the end of the tax year for a specified date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public DateTime YearEndDateForDate(DateTime date)
        {
            // MinValue and MaxValue pass through unchanged, which also avoids building a year
            // outside the range DateTime allows.
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return date;
            }
            var year = date.Year;
            // 6 April 2021 and later dates in 2021 end on 5 April 2022. 5 April 2021 and earlier
            // dates in 2021 end on 5 April 2021.
            if (date.Month == 4)
            {
                if (date.Day >= 6)
                {
                    year++;
                }
            }
            else if (date.Month > 4)
            {
                year++;
            }
            return new DateTime(year, 4, 5);
        }

        /// <summary>
        /// Calculates the end of a tax year that contains a specified year,
        /// this will give the correct value based on something like a
        /// ending tax year. This shows the date of the end of the tax year from the year provided, it doesn't take the last date in the
        /// year and then get the corresponding tax year end.
        /// </summary>
        /// <param name="year">The year to look for the date in, using the tax year end date</param>
        /// <returns></returns>
        public DateTime YearEndDateForYear(int year)
        {
            // 1 January always falls before April, so year 2022 gives 5 April 2022.
            return YearEndDateForDate(new DateTime(year, 1, 1));
        }

        /// <summary>
        /// Determines if two dates are in the same tax year.
        /// </summary>
        /// <param name="date1">The date1.</param>
        /// <param name="date2">The date2.</param>
        /// <returns></returns>
        public bool DatesInSameTaxYear(DateTime date1, DateTime date2)
        {
            return YearEndDateForDate(date1).Year == YearEndDateForDate(date2).Year;
        }

        /// <summary>
        /// Determines if the year of a specified date is in a tax year,
        /// the tax year being the one that ends on April 5th of the given year
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        public bool DateInTaxYear(DateTime date, int year)
        {
            // 5 April of the given year is the last day of the tax year that ends in that year.
            return DatesInSameTaxYear(date, new DateTime(year, 4, 5));
        }

        /// <summary>
        /// Calculates the date of the start of the next tax month for a specified date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public DateTime StartOfNextTaxMonth(DateTime date)
        {
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return date;
            }
            var currentTaxMonth = GetTaxMonth(date);

            // Tax month 12 ends with the tax year, so the next month begins on 6 April.
            if (currentTaxMonth == 12)
            {
                var yearEnd = YearEndDateForDate(date);
                return yearEnd.AddDays(1);
            }

            // Tax month 9 runs from 6 December to 5 January, so its next start crosses into
            // January. From 6 December onwards the year advances by one.
            if (currentTaxMonth == 9)
            {
                var year = date.Day < TaxYearStartDay ? date.Year : date.Year + 1;
                return new DateTime(year, 1, TaxYearStartDay);
            }

            // Otherwise the next start is the 6th of this calendar month when the date is before
            // the 6th, and the 6th of the next month otherwise. For example, 3 May gives 6 May and
            // 10 May gives 6 June.
            var month = date.Month;
            if (date.Day >= TaxYearStartDay)
            {
                month++;
            }
            return new DateTime(date.Year, month, TaxYearStartDay);
        }

        /// <summary>
        /// Get the start date of the pay period, this will be dependent on the pay period type.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="payPeriod">The pay period.</param>
        /// <returns></returns>
        public DateTime StartOfTaxPeriod(DateTime date, EmployeePaymentPeriod payPeriod)
        {
            // Period rules live in ValidationHelper, and this class only forwards to it.
            return ValidationHelper.CalculatePeriodStart(date, payPeriod);
        }

        /// <summary>
        /// Get the end date of the pay period, this will be dependent on the pay period type.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="payPeriod">The pay period.</param>
        /// <returns></returns>
        public DateTime EndOfTaxPeriod(DateTime date, EmployeePaymentPeriod payPeriod)
        {
            return ValidationHelper.CalculatePeriodEnd(date, payPeriod);
        }
    }
}
