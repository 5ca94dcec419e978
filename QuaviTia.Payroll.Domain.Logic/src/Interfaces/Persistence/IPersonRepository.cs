using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence
{
    /// <summary>
    /// Person repository contract, keyed by Guid through the generic repository interfaces, so an
    /// implementation must meet all three base contracts as well as the members below. Most queries
    /// return IQueryable, so callers can add filters, paging or projections before anything is
    /// enumerated. The employee reference lookup returns a Task wrapping an IQueryable, so the
    /// result still needs enumerating once the task completes. The wage verification consent update
    /// takes no filter and applies one value across people.
    /// </summary>
    public interface IPersonRepository : IRepository<Person>, IRepository<Person, Guid>, IReadRepository<Person  , Guid >
    {
        /// <summary>
        /// Get Person entity query with department details
        /// </summary>
        IQueryable<Person> GetAllWithDepartments();

        /// <summary>
        /// Get Person entity query with cost center details
        /// </summary>
        IQueryable<Person> GetAllWithCostCentre();

        /// <summary>
        /// Get Person entity query with employee status 'Active' 
        /// </summary>
        IQueryable<Person> GetWithActiveEmployment(DateTime? startTaxYear);

        /// <summary>
        /// Get Person entity query filtered by pay frequencies
        /// </summary>
        IQueryable<Person> GetAllWithPayFrequencies(List<EmployeePaymentPeriod> frequencies);

        /// <summary>
        /// Get Person entity query filtered by UUID
        /// </summary>
        IQueryable<Person> GetAllWithUUID(List<Guid> uuids);

        /// <summary>
        /// Updates the 'WageVerificationConsent' property on all of the people with the given value
        /// </summary>
        void GlobalUpdateWageVerificationConsentStatus(bool consentGiven);

        /// <summary>
        /// Asynchronously retrieves people based on their employee references.
        /// </summary>
        /// <param name="empRefs">
        /// A read-only collection of employee reference numbers to filter the people by.
        /// </param>
        /// <returns>
        /// A task that represents the asynchronous operation. The task result contains an
        /// IQueryable of Person objects that match the specified employee references.
        /// </returns>
        Task<IQueryable<Person>> GetAllWithEmployeeReferenceAsync(IReadOnlyCollection<int> empRefs);
    }
}
