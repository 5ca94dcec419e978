/*
 * Storage contract for P60 summary details keyed by int, queried by tax-year start either
 * unfiltered or for given employee references.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface IP60SummaryRepository : IRepository<P60SummaryDetails, int>
    {
        Task<IQueryable<P60SummaryDetails>> GetAllAsync(int startOfTaxYear);

        Task<IQueryable<P60SummaryDetails>> GetByEmployeeReferencesAsync(IReadOnlyCollection<int> employeeReferences, int startOfTaxYear);
    }
}
