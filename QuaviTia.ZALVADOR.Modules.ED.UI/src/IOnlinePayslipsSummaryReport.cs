/*
 * Describes a payslip summary: employer, creation time, optional process date, period, payslip
 * count and employee names.
 */
using System;
using System.Collections.Generic;

namespace ED.UI
{
    public interface IOnlinePayslipsSummaryReport
    {
        DateTime SummaryCreated { get; set; }

        String EmployerName { get; set; }

        DateTime? ProcessDate { get; set; }

        String ProcessPeriod { get; set; }

        Int32 TotalPayslipsCount { get; set; }

        List<String> Employees { get; set; }
    }
}
