/*
 * Response to setting company registration settings; adds nothing to BaseResponse.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    using QuaviTia.Payroll.Application.Common;

    public class SetCompanyRegistrationSettingsResponse : BaseResponse
    {
    }
}
