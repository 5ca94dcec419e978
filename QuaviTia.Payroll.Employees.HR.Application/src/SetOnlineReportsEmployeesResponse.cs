/*
 * Result of setting online reports employees; it adds nothing to BaseResponse.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
    using QuaviTia.Payroll.Application.Common;

    public class SetOnlineReportsEmployeesResponse : BaseResponse
    {
    }
}
