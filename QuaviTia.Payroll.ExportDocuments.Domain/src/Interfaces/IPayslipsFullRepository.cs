/*
 * Contract for reading full payslip details, adding asynchronous queries over all records or
 * selected employees to the generic repository.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Interfaces
{
    public interface IPayslipsFullRepository : IRepository<PayslipsFullDetails, int>
    {
        /// <summary>
        /// Returning IQueryable lets callers compose further LINQ before the query is enumerated.
        /// </summary>
        Task<IQueryable<PayslipsFullDetails>> GetAllAsync();

        Task<IQueryable<PayslipsFullDetails>> GetByEmployeeReferencesAsync(IReadOnlyCollection<int> employeeReferences);
    }
}
