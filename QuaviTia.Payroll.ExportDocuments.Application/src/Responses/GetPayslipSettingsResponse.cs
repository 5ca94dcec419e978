/*
 * Response carrying a company's payslip settings. Settings starts as a new PayslipSettings
 * instance, so it is never null unless reassigned.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    using QuaviTia.Payroll.Application.Common;
    using QuaviTia.Payroll.ExportDocuments.Domain.Model;

    public class GetPayslipSettingsResponse : BaseResponse
    {
        public GetPayslipSettingsResponse()
        {
            Settings = new PayslipSettings();
        }
        public PayslipSettings Settings { get; set; }
    }
}
