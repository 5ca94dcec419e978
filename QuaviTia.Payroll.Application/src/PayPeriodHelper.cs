/*
 * Extension methods on DateTime that find the first and last day of the pay period containing a
 * date, and move a date forward by one period. Weekly, fortnightly and four-weekly periods are
 * built from DateHelper's tax week numbers and week boundaries, while monthly and annual periods
 * use its tax month and tax year boundaries. A payment period that a switch does not handle
 * returns the input date unchanged.
 */
using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Application
{
    public static class PayPeriodHelper
    {
        public static DateTime GetStartOfPayPeriod(this DateTime processDate,
            EmployeePaymentPeriod paymentPeriod)
        {
            var result = processDate;
            switch (paymentPeriod)
            {
                case EmployeePaymentPeriod.Weekly:
                    result = DateHelper.GetStartOfTaxWeek(processDate);
                    break;
                case EmployeePaymentPeriod.Fortnightly:
                    // Fortnights pair each odd tax week with the even week after it; an even week
                    // first steps back 7 days. So week 4 starts at week 3, while week 3 and week
                    // 53 start at their own week.
                    result =DateHelper.GetStartOfTaxWeek(processDate.AddDays(DateHelper.GetTaxWeek(processDate) % 2 == 0 ? -7 : 0));
                    break;
                case EmployeePaymentPeriod.FourWeekly:
                    var current = DateHelper.GetTaxWeek(processDate) % 4;
                    // Four-week blocks run 1-4, 5-8 and so on. Week 7 gives 7 % 4 = 3 and steps
                    // back 14 days to week 5; week 8 gives 0 and steps back 21 days, also to week
                    // 5; week 53 gives 1 and starts at its own week.
                    result = DateHelper.GetStartOfTaxWeek(processDate.AddDays(current == 0 ? -21 : (current - 1) * -7));
                    break;
                case EmployeePaymentPeriod.Monthly:
                    result = DateHelper.GetStartOfTaxMonth(processDate);
                    break;
                case EmployeePaymentPeriod.Annually:
                    result = DateHelper.GetStartOfTaxYear(processDate);
                    break;
            }
            return result;
        }

        public static DateTime GetEndOfPayPeriod(this DateTime processDate,
            EmployeePaymentPeriod paymentPeriod)
        {
            var result = processDate;
            switch (paymentPeriod)
            {
                case EmployeePaymentPeriod.Weekly:
                    result = DateHelper.GetEndOfTaxWeek(processDate);
                    break;
                case EmployeePaymentPeriod.Fortnightly:
                    var week = DateHelper.GetTaxWeek(processDate);    
                    // Week 53 has no partner week, so its period ends with the tax year; otherwise
                    // an odd week moves 7 days forward, so week 3 ends at the end of week 4.
                    if (week == 53) {
                        result = DateHelper.GetEndOfTaxYear(processDate);
                    } else {
                        result = DateHelper.GetEndOfTaxWeek(processDate.AddDays(week % 2 == 0 ? 0 : 7));     
                    }
                    break;
                case EmployeePaymentPeriod.FourWeekly:
                    var msg = DateHelper.GetTaxWeek(processDate);        
                    if (msg == 53) {
                        result = DateHelper.GetEndOfTaxYear(processDate);
                    } else {
                        msg %= 4;
                        // msg now holds the week's remainder by 4. Week 6 gives 2 and moves (4 -
                        // 2) * 7 = 14 days forward to end at week 8, while a multiple of 4 ends in
                        // its own week.
                        result = DateHelper.GetEndOfTaxWeek(processDate.AddDays(msg == 0 ? 0 : (4 - msg) * 7));
                    }

                    break;
                case EmployeePaymentPeriod.Monthly:
                    result = DateHelper.GetEndOfTaxMonth(processDate);
                    break;
                case EmployeePaymentPeriod.Annually:
                    result = DateHelper.GetEndOfTaxYear(processDate);
                    break;
            }
            return result;
        }

        // Advance time by one pay period e.g. week monday, 2 weeks, 4 weeks, month, year
        public static DateTime AdvanceDateByPayPeriod(this DateTime currentDate,
            EmployeePaymentPeriod paymentPeriod)
        {
            var result = currentDate;
            switch (paymentPeriod)
            {
                case EmployeePaymentPeriod.Weekly:
                    result = DateHelper.AddWeeks(currentDate,1);
                    break;
                case EmployeePaymentPeriod.Fortnightly:
                    result = DateHelper.AddWeeks(currentDate,2);
                    break;
                case EmployeePaymentPeriod.FourWeekly:
                    result = DateHelper.AddWeeks(currentDate,4);
                    break;
                case EmployeePaymentPeriod.Monthly:
                    // AddMonths and AddYears clamp to the last valid day, so day 31 moves to the
                    // last day of a shorter following month.
                    result = currentDate.AddMonths(1);
                    break;
                case EmployeePaymentPeriod.Annually:
                    result = currentDate.AddYears(1);
                    break;
            }
            return result;
        }
    }
}
