/*
 * Response to starting company registration; it adds nothing to BaseResponse.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    using QuaviTia.Payroll.Application.Common;

    public class StartCompanyRegistrationResponse : BaseResponse
    {
    }
}
