/*
 * Response to setting payslip settings; it adds nothing to BaseResponse.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    public class SetPayslipSettingsResponse : BaseResponse
    {
    }
}
