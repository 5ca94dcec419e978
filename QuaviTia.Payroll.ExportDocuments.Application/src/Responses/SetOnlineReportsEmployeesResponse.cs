/*
 * Response to setting online reports employees; adds nothing to BaseResponse.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    public class SetOnlineReportsEmployeesResponse : BaseResponse
    {
    }
}
