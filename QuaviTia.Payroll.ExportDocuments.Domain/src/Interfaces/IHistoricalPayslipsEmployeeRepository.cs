/*
 * Repository contract for HistoricalPayslipsEmployeeDetails keyed by int, adding an async lookup
 * by from and to dates that yields an IQueryable callers can compose further.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Interfaces
{
    public interface IHistoricalPayslipsEmployeeRepository : IRepository<HistoricalPayslipsEmployeeDetails, int>, IReadRepository<HistoricalPayslipsEmployeeDetails, int>
    {
        Task<IQueryable<HistoricalPayslipsEmployeeDetails>> GetAllByDatesAsync(DateTime fromDate, DateTime toDate);
    }
}
