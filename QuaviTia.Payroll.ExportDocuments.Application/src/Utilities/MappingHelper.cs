using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Application.Utilities
{
    internal class MappingHelper
    {
        /// <summary>
        /// Returns the tax month for monthly pay, and the tax week for any other period, four-weekly
        /// pay included.
        /// </summary>
        public static int MapProcessPeriod(DateTime? ProcessDate, EmployeePaymentPeriod PaymentPeriod)
        {
            int processPeriod = 0;
            switch (PaymentPeriod) 
            {
                case EmployeePaymentPeriod.Monthly:
                    processPeriod = DateHelper.GetTaxMonth(ProcessDate);
                    break;
                default:
                    processPeriod = DateHelper.GetTaxWeek(ProcessDate);
                    break;
            }
            return processPeriod;
        }
    }
}
