/*
 * Repository contract for OnlineP60 keyed by int. Its async lookup takes an int end of tax year, a
 * user reference, a company UUID string and employee references, and yields an IQueryable.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Interfaces
{
    public interface IP60Repository : IRepository<OnlineP60, int>, IReadRepository<OnlineP60, int>
    {
        Task<IQueryable<OnlineP60>> GetByEmployeeReferencesAsync(int endOfTaxYear, int userReference, string companyUuid, IReadOnlyCollection<int> employeeReferences);
    }
}
