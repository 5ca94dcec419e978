/*
 * Response giving a company's HR setup status and HR sub-domain; the sub-domain starts as an empty
 * string rather than null.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    using QuaviTia.Payroll.Application.Common;
    using QuaviTia.Payroll.ExportDocuments.Domain;

    public class GetCompanyRegistrationStatusResponse : BaseResponse
    {
        public GetCompanyRegistrationStatusResponse()
        {
            HrSubDomain = string.Empty;
        }

        public HRSetupStatus HrSetupStatus { get; set; }

        public string HrSubDomain { get; set; }
    }
}
