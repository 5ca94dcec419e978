/*
 * Response of uploading payslips; unlike the P60 upload response, Payslips starts null.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    using QuaviTia.Payroll.Application.Common;
    using QuaviTia.Payroll.ExportDocuments.Domain.Model;

    public class UploadPayslipsResponse : BaseResponse
    {
        public OnlinePayslips Payslips { get; set; }
    }
}
