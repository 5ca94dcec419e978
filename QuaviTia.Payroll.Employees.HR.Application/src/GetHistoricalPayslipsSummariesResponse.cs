/*
 * Result carrying historical payslip summary details; with no constructor, the collection is null
 * until set.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
    using Domain;
    using QuaviTia.Payroll.Application.Common;
    using System.Collections.Generic;

    public class GetHistoricalPayslipsSummariesResponse : BaseResponse
    {
        public ICollection<HistoricalPayslipsSummaryDetails> Payslips { get; set; }
    }
}
