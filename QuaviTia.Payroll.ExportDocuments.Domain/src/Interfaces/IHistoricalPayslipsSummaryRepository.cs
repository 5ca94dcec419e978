/*
 * Repository contract for HistoricalPayslipsSummaryDetails keyed by int. Its extra async lookup
 * takes a read-only collection of employee references plus from and to dates and yields an
 * IQueryable.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Interfaces
{
    public interface IHistoricalPayslipsSummaryRepository : IRepository<HistoricalPayslipsSummaryDetails, int>, IReadRepository<HistoricalPayslipsSummaryDetails, int>
    {
        Task<IQueryable<HistoricalPayslipsSummaryDetails>> GetByEmployeeReferencesByDatesAsync(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate);
    }
}
