namespace SDK.DomainServices
{
    using SDK.DomainServices.Interfaces;
    using System;

    /// <summary>
    /// Date helpers for tax weeks, tax months, tax years and pay periods.
    /// </summary>
    public interface IDateCalculator
    {
        /// <summary>
        /// The nullable overload lets callers pass a date that may be missing; what it returns for
        /// null is up to the implementation.
        /// </summary>
        int GetTaxWeek(DateTime? date);

        int GetTaxWeek(DateTime date);

        int GetTaxMonth(DateTime? date);

        string GetShortTaxYearStart(DateTime date);

        string GetShortTaxYearEnd(DateTime date);

        DateTime YearEndDateForDate(DateTime date);

        DateTime YearStartDateForDate(DateTime date);

        /// <summary>
        /// Takes a year number, while YearEndDateForDate takes a date inside the tax year.
        /// </summary>
        DateTime YearEndDateForYear(int year);

        bool DatesInSameTaxYear(DateTime date1, DateTime date2);

        /// <summary>
        /// Checks a single date against a tax year given as a number; DatesInSameTaxYear compares
        /// two dates with no year given.
        /// </summary>
        bool DateInTaxYear(DateTime date, int year);

        /// <summary>
        /// Gets the start of the next tax month
        /// </summary>
        /// <param name="date">any date</param>
        /// <returns>The first day of the next tax month</returns>
        DateTime StartOfNextTaxMonth(DateTime date);

        /// <summary>
        /// Determines the first day of the tax period that the given date is within.
        /// Differs from StartOfNextTaxMonth in that it can accept non-date periods such as Monthly - returning the first of the month
        /// </summary>
        /// <param name="date">Any date</param>
        /// <param name="payPeriod">Pay period to check against</param>
        /// <returns>The first day of the next tax period, based on the pay period</returns>
        DateTime StartOfTaxPeriod(DateTime date, EmployeePaymentPeriod payPeriod);

        /// <summary>
        /// Determines the last day of the tax period that the given date is within.
        /// </summary>
        /// <param name="date">Any date</param>
        /// <param name="payPeriod">Pay period to check against</param>
        /// <returns>The last day of the next tax period, based on the pay period</returns>
        DateTime EndOfTaxPeriod(DateTime date, EmployeePaymentPeriod payPeriod);
    }
}
