/*
 * Result of applying absence actions; it adds nothing to BaseResponse.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class UpdateActionedAbsencesResponse : BaseResponse
    {
    }
}
