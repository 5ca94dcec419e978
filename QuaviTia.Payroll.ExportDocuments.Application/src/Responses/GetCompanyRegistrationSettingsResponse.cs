/*
 * Response giving the company's HR setup status and whether it is set up for online services.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    using QuaviTia.Payroll.Application.Common;
    using QuaviTia.Payroll.ExportDocuments.Domain;

    public class GetCompanyRegistrationSettingsResponse : BaseResponse
    {
        public HRSetupStatus HRSetupStatus { get; set; }

        public bool IsSetupForOnlineServices { get; set; }
    }
}
