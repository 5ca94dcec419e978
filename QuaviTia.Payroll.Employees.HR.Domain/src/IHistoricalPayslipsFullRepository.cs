/*
 * Storage contract for full historical payslip details keyed by int, queried for a given set of
 * employee references between two dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface IHistoricalPayslipsFullRepository : IRepository<HistoricalPayslipsFullDetails, int>
    {
        Task<IQueryable<HistoricalPayslipsFullDetails>> GetByEmployeeReferencesByDatesAsync(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate);
    }
}
