/*
 * Response for adding employee watermarks; holds only inherited BaseResponse members.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    public class AddEmployeeWatermarkResponse : BaseResponse
    {
    }
}
