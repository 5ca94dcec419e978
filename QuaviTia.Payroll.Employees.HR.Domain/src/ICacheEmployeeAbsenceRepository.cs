/*
 * Storage contract for cached employee absences, adding asynchronous counting, clearing of every
 * cached absence, and bulk insertion of many at once.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface ICacheEmployeeAbsenceRepository : IRepository<CacheEmployeeAbsence>
    {
        Task<int> CountAsync();

        Task ClearAllEmployeeAbsencesAsync();

        Task AddRangeAsync(IEnumerable<CacheEmployeeAbsence> absences);
    }
}
