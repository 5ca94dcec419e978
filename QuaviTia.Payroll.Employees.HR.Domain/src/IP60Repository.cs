/*
 * Storage contract for online P60s keyed by int, queried by tax-year end, user reference,
 * notification-suppression flag and employee references.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface IP60Repository : IRepository<OnlineP60, int>
    {
        Task<IQueryable<OnlineP60>> GetByEmployeeReferencesAsync(int endOfTaxYear, int userReference, bool suppressNotifications, IReadOnlyCollection<int> employeeReferences);
    }
}
