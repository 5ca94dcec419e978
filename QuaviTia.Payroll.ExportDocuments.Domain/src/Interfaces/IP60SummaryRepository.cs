/*
 * Repository contract for P60SummaryDetails keyed by int, with two async lookups keyed by an int
 * start of tax year. One covers all records, the other also takes employee references, and both
 * yield IQueryable.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Interfaces
{
    public interface IP60SummaryRepository : IRepository<P60SummaryDetails, int>, IReadRepository<P60SummaryDetails, int>
    {
        Task<IQueryable<P60SummaryDetails>> GetAllAsync(int startOfTaxYear);
        Task<IQueryable<P60SummaryDetails>> GetByEmployeeReferencesAsync(IReadOnlyCollection<int> employeeReferences, int startOfTaxYear);
    }
}
