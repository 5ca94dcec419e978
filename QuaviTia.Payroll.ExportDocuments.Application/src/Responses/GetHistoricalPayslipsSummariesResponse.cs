/*
 * Response listing historical payslip summary details; Payslips has no default value, so it starts
 * null until assigned.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    public class GetHistoricalPayslipsSummariesResponse : BaseResponse
    {
        public ICollection<HistoricalPayslipsSummaryDetails> Payslips { get; set; }
    }
}
