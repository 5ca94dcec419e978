/*
 * Mirrors the full payslip contract for summary payslip details, offering the same asynchronous
 * whole-set and per-employee queries on the generic repository.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Interfaces
{
    public interface IPayslipsSummaryRepository : IRepository<PayslipsSummaryDetails, int>
    {
        Task<IQueryable<PayslipsSummaryDetails>> GetAllAsync();

        /// <summary>
        /// Employee references are passed as a read-only collection of ints.
        /// </summary>
        Task<IQueryable<PayslipsSummaryDetails>> GetByEmployeeReferencesAsync(IReadOnlyCollection<int> employeeReferences);
    }
}
