/*
 * Repository contract for HistoricalPayslipsFullDetails keyed by int. Its extra async lookup takes
 * a read-only collection of employee references plus from and to dates and yields an IQueryable.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Interfaces
{
    public interface IHistoricalPayslipsFullRepository : IRepository<HistoricalPayslipsFullDetails, int>, IReadRepository<HistoricalPayslipsFullDetails, int>
    {
        Task<IQueryable<HistoricalPayslipsFullDetails>> GetByEmployeeReferencesByDatesAsync(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate);
    }
}
