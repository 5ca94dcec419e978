/*
 * Response to setting user access rights; adds nothing to BaseResponse.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    public class SetUserAccessRightsResponse : BaseResponse
    {
    }
}
