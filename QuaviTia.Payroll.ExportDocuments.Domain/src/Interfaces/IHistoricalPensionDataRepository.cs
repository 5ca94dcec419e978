/*
 * Repository contract for HistoricalPensionDetails keyed by int, with two async date-range
 * lookups. One takes only the dates, the other also takes a read-only collection of employee
 * references, and both yield IQueryable results.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Interfaces
{
    public interface IHistoricalPensionDataRepository : IRepository<HistoricalPensionDetails, int>, IReadRepository<HistoricalPensionDetails, int>
    {
        Task<IQueryable<HistoricalPensionDetails>> GetAllByDatesAsync(DateTime fromDate, DateTime toDate);
        Task<IQueryable<HistoricalPensionDetails>> GetByEmployeeReferencesByDatesAsync(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate);
    }
}
