/*
 * Declares storage access for full payslip details keyed by int. It adds asynchronous queries for
 * every record and for a set of employee references.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

    public interface IPayslipsFullRepository : IRepository<PayslipsFullDetails, int>, IReadRepository<PayslipsFullDetails, int>
    {
        public Task<IQueryable<PayslipsFullDetails>> GetAllAsync();

        /// <summary>
        /// Returns an IQueryable, so callers can compose further filters before enumerating it.
        /// </summary>
        public Task<IQueryable<PayslipsFullDetails>> GetByEmployeeReferencesAsync(IReadOnlyCollection<int> employeeReferences);
    }
}
