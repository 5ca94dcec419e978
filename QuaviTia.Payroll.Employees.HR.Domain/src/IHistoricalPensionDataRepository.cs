/*
 * Storage contract for historical pension details keyed by int, with two date-range queries: one
 * without an employee filter and one narrowed to the given employee references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface IHistoricalPensionDataRepository : IRepository<HistoricalPensionDetails, int>
    {
        Task<IQueryable<HistoricalPensionDetails>> GetAllByDatesAsync(DateTime fromDate, DateTime toDate);

        Task<IQueryable<HistoricalPensionDetails>> GetByEmployeeReferencesByDatesAsync(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate);
    }
}
