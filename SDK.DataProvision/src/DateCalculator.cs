using System;
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{
    public static class DateCalculator
    {
        public const int TaxYearStartMonth = 4;
        public const int TaxYearEndMonth = 4;
        public const int TaxYearStartDay = 6;
        public const int TaxYearEndday = 5;

        #region Date methods to handle the whole end 5th April / 6th April thing
        // currently always uses 6 April - 5 April
        // eventually we will have to differentiate pension and payroll tax calculations
        // pensions effect beginning - end of month numbers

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

        public static DateTime Today
        {
            get
            {
                return Now.Date;
            }
        }

        private static DateTime _now = DateTime.MinValue;

        public static readonly DateTime MinDate = new DateTime(1899, 12, 31);

        /// <summary>
        /// Returns the tax week number for the given date.
        /// </summary>
        /// <param name="date"></param>
        public static int GetTaxWeek(DateTime? date)
        {
            if (date.HasValue)
            {
                return GetTaxWeek(date.Value);
            }
            return 0;
        }

        public static int GetTaxWeek(DateTime date)
        {
            if (date > MinDate)
            {
                int year = date.Year;
                
                const int startMonth = TaxYearStartMonth;
                const int startDay = TaxYearStartDay;

                if (date.Month < startMonth || (date.Month == startMonth && date.Day < startDay))
                {
                    // exceptional case where the date is before month and day change
                    year = year - 1;
                }

                var taxYearStart = new DateTime(year, startMonth, startDay);
                 
                // Week number determines from then
                return ((date - taxYearStart).Days / 7) + 1; // First day numbered 1   
            }
            return 0;
        }

        public static int GetTaxMonth(DateTime? date)
        {
            if (date.HasValue)
            {
                return GetTaxMonth(date.Value);
            }
            return 0;
        }

        /// <summary>
        /// Returns the tax / pension month number for the given date
        /// </summary>
        /// <param name="date"></param>
        public static int GetTaxMonth(DateTime date)
        {
            if (date > MinDate)
            {
                // Simple implementation of 
                // April, and days after 5th = 1st month 
                // May, day after 5th = 2nd month 
                // June, day after 5th = 3rd month 
                // So says who, the DWP?

                int taxMonthNumber =
                //number of calendar months since the month before the tax year start month
                date.Month - (TaxYearStartMonth - 1)
                //if before the day of the month that the tax month starts then subtract 1
                - (date.Day < TaxYearStartDay ? 1 : 0);

                //ensure it is a positive month number
                if (taxMonthNumber < 1) taxMonthNumber += 12;

                return taxMonthNumber;
            }
            return 0;
        }

        /// <summary>
        /// Get last two digits of tax year start from date (always start 6th April)
        /// </summary>
        /// <param name="date"></param>
        public static string GetShortTaxYearStart(DateTime date)
        {
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return "00";
            }

            string longYear = (DateCalculator.YearEndDateForDate(date).Year - 1).ToString();

            return longYear.Substring(longYear.Length - 2, 2);
        }

        /// <summary>
        /// Get last two digits of tax year end from date  (always end 5th April)
        /// </summary>
        /// <param name="date"></param>
        public static string GetShortTaxYearEnd(DateTime date)
        {
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return "00";
            }

            string longYear = DateCalculator.YearEndDateForDate(date).Year.ToString();

            return longYear.Substring(longYear.Length - 2, 2);
        }

        /// <summary>
        /// The tax year is the year at the end of the year
        /// 
        /// Tax dates break convention - a tax year from April 5th 1999 to April 5th 2000 would
        /// just be called tax year 2000 despite being the tax year starting April 6th 1999.
        /// 
        /// Tax date convention = 6th Apr 1999 to 5th April 2000 is called tax year 2000.
        /// </summary>
        /// <param name="date"></param>
        /// <returns>5th April of the year given</returns>
        public static DateTime YearEndDateForDate(DateTime date)
        {
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return date;
            }

            int taxYear = date.Year;

            if (date.Month == TaxYearEndMonth)
            {
                // If after the actual day that may mean year end is the next year
                if (date.Day >= TaxYearStartDay)
                {
                    taxYear += 1;
                }
            }
            // Other wise it's the year as given
            else if (date.Month > TaxYearEndMonth)
            {
                taxYear += 1;
            }

            return new DateTime(taxYear, TaxYearEndMonth, TaxYearEndday);
        }

        /// <summary>
        /// First the start of tax year middle, end of another
        /// </summary>
        /// <param name="year"></param>
        /// <returns>5th April of the given year</returns>
        public static DateTime YearEndDateForYear(int year)
        {
            return DateCalculator.YearEndDateForDate(new DateTime(year, 1, 1));
        }


        /// <param name="date1"></param>
        /// <param name="date2"></param>
        /// <returns>true if they are in the same time year or not</returns>
        public static bool DatesInSameTaxYear(DateTime date1, DateTime date2)
        {
            return YearEndDateForDate(date1).Year == YearEndDateForDate(date2).Year;
        }

        public static bool DateInTaxYear(DateTime date1, int year)
        {
            return DatesInSameTaxYear(date1, new DateTime(year, 4, 5));
        }

        public static DateTime StartOfNextTaxMonth(DateTime date)
        {
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return date;
            }

            int taxMonth = GetTaxMonth(date);

            // End of tax year just return the 6th day of next tax and for others
            if (taxMonth == 12)
            {
                DateTime endOfYear = YearEndDateForDate(date);
                return endOfYear.AddDays(1);
            }
            else if (taxMonth == 9)
            {
                // end of December as workaround for the fact December spills over 
                // and finishes on the 5th of January (is this sensible?)
                return new DateTime(date.Day < 6 ? date.Year : date.Year + 1, 1, 6);
            }
            else
            {
                int calendarMonth = date.Month;

                // if day before or greater the 5th go to next month
                // otherwise stay in the month and start from 6th
                if (date.Day >= 6)
                {
                    calendarMonth++;
                }

                return new DateTime(date.Year, calendarMonth, 6);
            }
        }

        #endregion

        /// <summary>
        /// Return the frequency of the period.
        /// </summary>
        /// <param name="periodStart"></param>
        /// <param name="periodEnd"></param>
        public static Frequency GetFrequency(DateTime? periodStart, DateTime? periodEnd)
        {
            if (periodStart != null && periodEnd != null)
            {
                TimeSpan period = periodEnd.Value.Date - periodStart.Value.Date;

                if (period.Days == 0)
                {
                    return Frequency.Daily;
                }

                if (period.Days == 6)
                {
                    return Frequency.Weekly;
                }

                if (period.Days == 13)
                {
                    return Frequency.Fortnightly;
                }

                if (period.Days == 27)
                {
                    return Frequency.FourWeekly;
                }

                return Frequency.Monthly;
            }

            return Frequency.Unknown;
        }
    }
}
