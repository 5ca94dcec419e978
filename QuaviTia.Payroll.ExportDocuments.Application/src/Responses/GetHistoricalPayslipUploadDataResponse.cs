/*
 * Response holding the historical online payslips to upload; Payslips has no default and starts
 * null.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    public class GetHistoricalPayslipUploadDataResponse : BaseResponse
    {
        public ICollection<OnlinePayslip> Payslips { get; set; }
    }
}
