/*
 * Declares storage access for payslip summary details keyed by int. It adds asynchronous queries
 * for every record and for a set of employee references.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

    public interface IPayslipsSummaryRepository : IRepository<PayslipsSummaryDetails, int>, IReadRepository<PayslipsSummaryDetails, int>
    {
        public Task<IQueryable<PayslipsSummaryDetails>> GetAllAsync();

        /// <summary>
        /// Returns an IQueryable, so callers can compose further filters before enumerating it.
        /// </summary>
        public Task<IQueryable<PayslipsSummaryDetails>> GetByEmployeeReferencesAsync(IReadOnlyCollection<int> employeeReferences);
    }
}
