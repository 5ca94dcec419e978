using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.UI.ExportDocuments.Interfaces
{
    /// <summary>
    /// Represents the data needed for the Online Payslips summary report.
    /// </summary>
    public interface IOnlinePayslipsSummaryReport
    {
        /// <summary>
        /// The time the summary has been generated.
        /// </summary>
        DateTime SummaryCreated { get; set; }

        /// <summary>
        /// The process period name.
        /// </summary>
        string ProcessPeriod { get; set; }

        /// <summary>
        /// The employer name.
        /// </summary>
        string EmployerName { get; set; }

        /// <summary>
        /// The number of payslips that were published.
        /// </summary>
        int TotalPayslipsCount { get; set; }

        /// <summary>
        /// A list of all the employees that had a payslip selected
        /// for publishing.
        /// </summary>
        List<string> Employees { get; set; }
    }
}
