using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Application.Utilities
{
    internal class MappingHelper
    {
        /// <summary>
        /// Returns the tax month for monthly pay, a fixed 1 for four-weekly pay, and the tax week
        /// for any other period.
        /// </summary>
        public static int MapProcessPeriod(DateTime? ProcessDate, EmployeePaymentPeriod PaymentPeriod)
        {
            int processPeriod = 0;
            switch (PaymentPeriod) 
            {
                case EmployeePaymentPeriod.Monthly:
                    processPeriod = DateHelper.GetTaxMonth(ProcessDate);
                    break;
                case EmployeePaymentPeriod.FourWeekly:
                    // Four-weekly pay always maps to period 1 whatever the process date.
                    processPeriod = 1;
                    break;
                default:
                    processPeriod = DateHelper.GetTaxWeek(ProcessDate);
                    break;
            }
            return processPeriod;
        }
    }
}
