/*
 * Settable data holder for a payslip upload summary. PayslipsSummaryReportBuilder reads it to lay
 * out the printable report.
 */
using System;
using System.Collections.Generic;

namespace ED.UI;

internal class OnlinePayslipsSummaryReport : IOnlinePayslipsSummaryReport
{
    public DateTime SummaryCreated { get; set; }
    /// <summary>
    /// When null, the process-date line is left out of the report.
    /// </summary>
    public DateTime? ProcessDate { get; set; }
    public string ProcessPeriod { get; set; }
    public string EmployerName { get; set; }
    public int TotalPayslipsCount { get; set; }
    public List<string> Employees { get; set; }
}
