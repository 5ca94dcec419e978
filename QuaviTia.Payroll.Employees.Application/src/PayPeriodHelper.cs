/*
 * Extension methods that find the start or end of the pay period containing a process date, or
 * step a date forward by one period, for each EmployeePaymentPeriod. Weekly, monthly and annual
 * bounds come straight from DateHelper. Fortnightly and four-weekly periods are derived from the
 * tax week number, grouping weeks as 1–2, 3–4 and 1–4, 5–8. Unknown, or any unlisted value,
 * returns the input date unchanged.
 */
using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    public static class PayPeriodHelper
    {
        public static DateTime GetStartOfPayPeriod(this DateTime processDate, EmployeePaymentPeriod paymentPeriod)
        {
            var result = processDate;

            switch (paymentPeriod)
            {
                case EmployeePaymentPeriod.Weekly:
                    result = DateHelper.GetStartOfTaxWeek(processDate);
                    break;
                case EmployeePaymentPeriod.Fortnightly:
                    // Odd tax weeks open a fortnight, so an even week steps back 7 days to the
                    // previous week's start. Example: week 8 uses the start of week 7, and week 7
                    // uses its own start.
                    result = DateHelper.GetTaxWeek(processDate) % 2 == 0 ? DateHelper.GetStartOfTaxWeek(processDate.AddDays(-7)) : DateHelper.GetStartOfTaxWeek(processDate);
                    break;
                case EmployeePaymentPeriod.FourWeekly:
                    // m is the position within the four-week block, with 0 meaning the fourth
                    // week. Example: week 6 gives m 2 and steps back 7 days to week 5's start.
                    // Week 8 gives m 0 and steps back 21 days, also to week 5.
                    var m = DateHelper.GetTaxWeek(processDate) % 4;
                       result = DateHelper.GetStartOfTaxWeek(processDate.AddDays(m == 0 ? (-3 * 7) : (m - 1) * -7));
                    break;
                case EmployeePaymentPeriod.Monthly:
                    result = DateHelper.GetStartOfTaxMonth(processDate);
                    break;
                case EmployeePaymentPeriod.Annually:
                    result = DateHelper.GetStartOfTaxYear(processDate);
                    break;
                case EmployeePaymentPeriod.Unknown:
                    // Unknown leaves the date as passed in, so the period start and end are both
                    // the process date itself.
                    break;

            }

            return result;
        }

        public static DateTime GetEndOfPayPeriod(this DateTime processDate, EmployeePaymentPeriod paymentPeriod)
        {
            var result = processDate;
            
            switch (paymentPeriod)
            {
                case EmployeePaymentPeriod.Weekly:
                    result = DateHelper.GetEndOfTaxWeek(processDate);
                    break;

                case EmployeePaymentPeriod.Fortnightly:
                    var tWeek = DateHelper.GetTaxWeek(processDate);
                    // Week 53 is odd and would otherwise take the end of the following week, so it
                    // ends at the tax year end instead.
                    if (tWeek == 53)
                    {
                        result = DateHelper.GetEndOfTaxYear(processDate);
                    }
                    else
                    {
                        // Even weeks close their fortnight, and odd weeks end with the following
                        // week. Example: week 7 ends at the end of week 8.
                        result = tWeek % 2 == 0 ? DateHelper.GetEndOfTaxWeek(processDate) : DateHelper.GetEndOfTaxWeek(processDate.AddDays(7));
                    }
                    break;

                case EmployeePaymentPeriod.FourWeekly:
                    var tWeek2 = DateHelper.GetTaxWeek(processDate);
                    if (tWeek2 == 53)
                    {
                        result = DateHelper.GetEndOfTaxYear(processDate);
                    }
                    else
                    {
                        // Remainder 0 marks the block's last week. Otherwise the date moves
                        // forward (4 − remainder) weeks. Example: week 6 gives 2, adding 14 days
                        // to reach the end of week 8.
                        tWeek2 = tWeek2 % 4;
                        result = DateHelper.GetEndOfTaxWeek(processDate.AddDays(tWeek2 == 0 ? 0 : (4 - tWeek2) * 7));
                    }
                    break;

                case EmployeePaymentPeriod.Monthly:
                    result = DateHelper.GetEndOfTaxMonth(processDate);
                    break;
                
                case EmployeePaymentPeriod.Annually:
                    result = DateHelper.GetEndOfTaxYear(processDate);
                    break;
                case EmployeePaymentPeriod.Unknown:
                    // As in the start calculation, Unknown returns the process date unchanged,
                    // keeping start and end equal.
                    break;

            }

            return result;
        }


        /// <summary>
        /// Week-based periods step by whole weeks through DateHelper. Monthly and annual periods
        /// use DateTime.AddMonths and AddYears, which clamp to the last valid day. Example: 31
        /// January plus one month gives the last day of February.
        /// </summary>
        public static DateTime AdvanceDateByPayPeriod(this DateTime currentDate, EmployeePaymentPeriod paymentPeriod)
        {
            var result = currentDate;

            switch (paymentPeriod)
            {
                case EmployeePaymentPeriod.Weekly:
                    result = DateHelper.AddWeeks(currentDate, 1);
                    break;
                case EmployeePaymentPeriod.Fortnightly:
                    result = DateHelper.AddWeeks(currentDate, 2);
                    break;
                case EmployeePaymentPeriod.FourWeekly:
                    result = DateHelper.AddWeeks(currentDate, 4);
                    break;
                case EmployeePaymentPeriod.Monthly:
                    result = currentDate.AddMonths(1);
                    break;
                case EmployeePaymentPeriod.Annually:
                    result = currentDate.AddYears(1);
                    break;
                case EmployeePaymentPeriod.Unknown:
                    break;

            }

            return result;
        }


    }
}
