/*
 * Contract for an awaitable update of employee absence statuses, returning an IResult and
 * accepting an optional Result.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
    using QuaviTia.Payroll.Common;
    using System.Threading.Tasks;

    public interface IEmployeeAbsenceOperations
    {
        Task<IResult> UpdateEmployeeAbsenceStatusAsync(UpdateEmployeeAbsenceStatusRequest request, Result result = null);
    }
}
