/*
 * Storage contract for per-user employee report selections keyed by int: reading all selections as
 * a query, and selecting or clearing a user's employee references in the database.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface IEmployeeReportSelectionRepository : IRepository<EmployeeReportSelection, int>
    {
        Task<IQueryable<EmployeeReportSelection>> GetAllAsync();

        Task SelectEmployeesInDatabaseForUser(int userId, IEnumerable<int> employeeReferences);

        Task ClearEmployeeSelectionsInDatabaseForUser(int userId);
    }
}
