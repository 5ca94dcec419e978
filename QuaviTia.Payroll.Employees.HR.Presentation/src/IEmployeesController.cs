/*
 * Contract for fetching HR employee changes from the service with an auth token, and for reading
 * the current change counts.
 */
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Presentation;

public interface IEmployeesController : IBaseController
{
    Task<IResult<EmployeeUpdateCountsDto>> GetEmployeeUpdatesFromServiceAsync(string authToken);
    Task<IResult<EmployeeUpdateCountsDto>> GetEmployeeUpdatesCountAsync();
}
