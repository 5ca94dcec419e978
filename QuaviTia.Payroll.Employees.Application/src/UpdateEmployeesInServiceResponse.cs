/*
 * Outcome of sending payroll records to the self-service employments.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    public class UpdateEmployeesInServiceResponse : BaseResponse { }
}
