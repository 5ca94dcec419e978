using System;

namespace CalbeTro.Payroll.Business.Reporting.Calculation.Utilities
{
    /// <summary>
    /// Tax calendar date calculations
    /// </summary>
    public class CalculationUtilities
    {
        #region constants

        #region dates and months

        private const int _March = 3;
        private const int _April = 4;
        private const int _LastDayOfTaxMonth = 5;
        private const int _FirstDayOfTaxMonth = 6;
        private const int _DaysInWeek = 7;
        private const int _MonthsInYear = 12;

        #endregion dates and months

        #region legislation introduced dates

        /// <summary>
        /// The date the employment allowance legislation started
        /// </summary>
        private const int _TaxYearStartingEmploymentAllowance = 2014;

        /// <summary>
        /// The tax year for the apprenticeship levy legislation start
        /// </summary>
        private const int _TaxYearStartingApprenticeshipLevy = 2017;

        /// <summary>
        /// The first tax year for the new Employment Allowance submission process
        /// </summary>
        private const int _TaxYearStartingNewEmploymentAllowanceSubmissionProcess = 2020;

        #endregion legislation introduced dates

        #endregion constants

        #region methods

        /// <summary>
        /// Given a date, gets the tax week number
        /// </summary>
        /// <param name="DateIn">The date to calculate the tax week from</param>
        /// <returns>Tax Week number</returns>
        public static int GetTaxWeek(DateTime DateIn)
        {
            // Tax week 1 is 6 to 12 April. The week count is taken from 5 April, the day before
            // the tax year starts.
            int nTaxWeek = 0;
            DateTime ATaxDate;

            // Dates from 1 January to 5 April belong to the tax year that began in the previous
            // calendar year.
            if ((DateIn.Month <= _March) || ((DateIn.Month == _April) && (DateIn.Day <= _LastDayOfTaxMonth)))
            {
                ATaxDate = new DateTime(DateIn.Year - 1, _April, _LastDayOfTaxMonth);
            }
            else
            {
                ATaxDate = new DateTime(DateIn.Year, _April, _LastDayOfTaxMonth);
            }

            // ATaxDate is at midnight, so any time of day on DateIn is dropped by the whole-day
            // count.
            int nDays = DateIn.Subtract(ATaxDate).Days;

            // Partial weeks round up. 6 April gives 1 day, so week 1. 12 April gives 7 days, still
            // week 1. 13 April gives 8 days, so week 2. 5 April of the next year gives 365 or 366
            // days, which is week 53.
            nTaxWeek = nDays / _DaysInWeek;

            if (((nDays % _DaysInWeek) > 0))
            {
                nTaxWeek++;
            }
            return nTaxWeek;
        }

        /// <summary>
        /// Given a date, gets the tax month number
        /// </summary>
        /// <param name="DateIn">The date to calculate the tax month from</param>
        /// <returns>Tax month number</returns>
        public static int GetTaxMonth(DateTime DateIn)
        {
            // A tax month runs from the 6th to the 5th. Work out a relative
            // month number from the 5th (so the 5th of any month becomes the last
            // day of that month and the 6th of any month becomes the first day of the following month)
            int nMonthNumber = DateIn.Month;
            // The 1st to the 5th still belong to the tax month that began on the 6th of the
            // previous calendar month.
            if (DateIn.Day <= _LastDayOfTaxMonth)
            {
                // 5 January gives 0 here, which maps to 9 below. That is tax month 9, running from
                // 6 December to 5 January.
                nMonthNumber -= 1;
            }

            // 1st January becomes month 13, 1st February becomes 14 etc, 5th January (current month) remains as 1st January (new date)
            if (nMonthNumber <= _March)
            {
                // With 6 January, 1 + 9 gives 10. With 5 April, 3 + 9 gives 12.
                nMonthNumber = nMonthNumber + 9;
            }
            else
            {
                // With 6 April, 4 - 3 gives tax month 1. With 6 December, 12 - 3 gives 9.
                nMonthNumber = nMonthNumber - 3;
            }

            return nMonthNumber;
        }

        /// <summary>
        /// Gets the date of the start of the tax year
        /// </summary>
        /// <param name="DateIn">Date to calculate the tax year from</param>
        /// <returns>Date of start of tax year</returns>
        public static DateTime GetStartOfTaxYear(DateTime DateIn)
        {
            DateTime ATaxDate = new DateTime(DateIn.Year, _April, _FirstDayOfTaxMonth);
            // Uses the same boundary test as GetTaxWeek, so both agree on which tax year a date
            // falls in.
            if ((DateIn.Month <= _March) || ((DateIn.Month == _April) && (DateIn.Day <= _LastDayOfTaxMonth)))
            {
                ATaxDate = ATaxDate.AddYears(-1);
            }

            return ATaxDate;
        }

        /// <summary>
        /// Gets the date of the end of the tax year
        /// </summary>
        /// <param name="DateIn">Date to calculate the tax year from</param>
        /// <returns>Date of end of tax year</returns>
        public static DateTime GetEndOfTaxYear(DateTime DateIn)
        {
            DateTime ATaxDate = new DateTime(DateIn.Year, _April, _LastDayOfTaxMonth);
            // This is the mirror of the start-of-year test: only dates from 6 April onward move to
            // the next 5 April.
            if ((DateIn.Month > _April) || ((DateIn.Month == _April) && (DateIn.Day >= _FirstDayOfTaxMonth)))
            {
                ATaxDate = ATaxDate.AddYears(1);
            }

            return ATaxDate;
        }

        /// <summary>
        /// Given a tax month and the date of the end of the tax year, calculates the date of the end of the tax month.
        /// As an example, if the tax month is 2 (running from 6th May to 5th June) and the end of the tax year is 5th April 2010, the
        /// date of the end of the tax month will be 5th June 2009. The tax month 2 ends in
        /// the calendar month of June, so the June part will be added to the year for the end of the tax year, so as the
        /// tax year end is 5th April 2010 the date of the end of the tax month is 5th June 2009.
        /// </summary>
        /// <param name="taxMonth">Tax Month</param>
        /// <param name="endOfTaxYear">Date of end of the tax year</param>
        /// <returns>Date of the end of tax month</returns>
        public static DateTime GetEndOfTaxMonth(int taxMonth, DateTime endOfTaxYear)
        {
            int nCalendarMonth = 0;
            int nYear = 0;

            // For the end of the tax month, the adjustment is a bit bizarre: for tax months 1 to 8 you ADD 4,
            // but for 9 to 12 you SUBTRACT 8.....?????
            // In calendar terms, its equivalent to April being set to 0, January 9, February 10 and so on
            if (taxMonth >= 1 && taxMonth <= 8)
            {
                // Tax month 1 ends on 5 May (1 + 4). Tax month 8 ends on 5 December (8 + 4).
                nCalendarMonth = (taxMonth + 4);
                // The months between 1 and 8 will always be in the previous year to the year the tax year ends in i.e. year - 1
                nYear = endOfTaxYear.Year - 1;
            }
            else if (taxMonth <= _MonthsInYear)
            {
                // Tax month 9 ends on 5 January (9 - 8). Tax month 12 ends on 5 April (12 - 8).
                nCalendarMonth = (taxMonth - 8);
                // The months between 9 and 12 will always be in the same year the tax year ends in i.e.
                nYear = endOfTaxYear.Year;
            }
            else
            {
                // Tax months above 12 give MinValue. Values below 1 reach the branch above and
                // produce a month the DateTime constructor rejects, so it throws.
                return DateTime.MinValue;
            }

            return new DateTime(nYear, nCalendarMonth, _LastDayOfTaxMonth);
        }

        /// <summary>
        /// Calculates the date of the first day of the start of the tax month given a tax month number and the date of the end
        /// of the tax year. As an example, if tax month is 2 (equivalent to May) and the end of the tax year is
        /// 5th April 2010, the start of the tax month will be 6th May 2009. The tax month 2 is equivalent to
        /// the calendar month of May, so the May will be added to the year for the end of the tax year, so as the
        /// tax year end is 5th April 2010 the date of the start of the tax month is 6th May 2009.
        /// </summary>
        /// <param name="taxMonth">Tax Month</param>
        /// <param name="endOfTaxYear">Date of end of the tax year</param>
        /// <returns>Date of the start of tax month</returns>
        public static DateTime GetStartOfTaxMonth(int taxMonth, DateTime endOfTaxYear)
        {
            int nCalendarMonth = 0;
            int nYear = 0;

            // For the start of the tax month, the adjustment is a bit bizarre: for tax months 1 to 9 you ADD 3,
            // but for 10 to 12 you SUBTRACT 9.....?????
            if (taxMonth >= 1 && taxMonth <= 9)
            {
                // Tax month 1 starts on 6 April (1 + 3). Tax month 9 starts on 6 December (9 + 3).
                nCalendarMonth = (taxMonth + 3);
                // The months between 1 and 9 will always be in the previous year to the year the tax year ends in i.e. year - 1
                nYear = endOfTaxYear.Year - 1;
            }
            else if (taxMonth <= _MonthsInYear)
            {
                // Tax month 10 starts on 6 January (10 - 9). Tax month 12 starts on 6 March.
                nCalendarMonth = (taxMonth - 9);
                // The months between 10 and 12 will always be in the same year the tax year ends in i.e.
                nYear = endOfTaxYear.Year;
            }
            else
            {
                // Tax months above 12 give MinValue, and values below 1 make the constructor
                // throw, the same as in GetEndOfTaxMonth.
                return DateTime.MinValue;
            }

            return new DateTime(nYear, nCalendarMonth, _FirstDayOfTaxMonth);
        }

        /// <summary>
        /// Given a date, calculates the corresponding end of the tax month.
        /// </summary>
        /// <param name="dateIn">The date</param>
        /// <returns>The date of the end of the tax month based on the supplied date</returns>
        public static DateTime GetEndOfTaxMonth(DateTime dateIn)
        {
            // The end of the tax year is what fixes the calendar year, so 20 January 2010 gives
            // tax month 10 ending on 5 February 2010.
            return GetEndOfTaxMonth(GetTaxMonth(dateIn), GetEndOfTaxYear(dateIn));
        }

        /// <summary>
        /// Given a date, calculates the corresponding start of the tax month.
        /// </summary>
        /// <param name="dateIn">The date</param>
        /// <returns>The date of the start of the tax month based on the supplied date</returns>
        public static DateTime GetStartOfTaxMonth(DateTime dateIn)
        {
            return GetStartOfTaxMonth(GetTaxMonth(dateIn), GetEndOfTaxYear(dateIn));
        }

        /// <summary>
        /// Returns the start date of the tax year when the Employment Allowalnce legislation started
        /// </summary>
        /// <returns>DateTime</returns>
        public static DateTime GetStartDateForEmploymentAllowanceLegislation()
        {
            // A tax year starts on 6 April, so this gives 6 April 2014.
            return new DateTime(_TaxYearStartingEmploymentAllowance, _April, _FirstDayOfTaxMonth);
        }

        /// <summary>
        /// Gets the first day of the Tax Year that the Apprenticeship Levy was introduced.
        /// </summary>
        public static DateTime GetStartDateForApprenticeshipLevyLegislation()
        {
            // Gives 6 April 2017.
            return new DateTime(_TaxYearStartingApprenticeshipLevy, _April, _FirstDayOfTaxMonth);
        }

        /// <summary>
        /// Gets the date for the start of the tax year when the Employment Allowalnce legislation changed to a new calculation.
        /// </summary>
        /// <returns>Date</returns>
        public static DateTime GetStartDateForNewEmploymentAllowanceSubmissionProcess()
        {
            // Gives 6 April 2020.
            return new DateTime(_TaxYearStartingNewEmploymentAllowanceSubmissionProcess, _April, _FirstDayOfTaxMonth);
        }

        #endregion methods
    }
}
