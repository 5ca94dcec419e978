/*
 * Response listing payslip summary details; Payslips starts null until something assigns it.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    public class GetPayslipsSummariesResponse : BaseResponse
    {
        public ICollection<PayslipsSummaryDetails> Payslips { get; set; }
    }
}
