/*
 * Filter for update history entities whose conditions are added one call at a time.
 */
using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    /// <summary>
    /// Defines a filter for update history items.
    /// </summary>
    public class UpdateHistoryEntitySpecification : CompositeSpecification<UpdateHistoryEntity>
    {
        /// <summary>
        /// Each call ANDs another condition onto this same instance and returns it, so calls chain;
        /// here the UID must be an UpdateHistoryIdentifier for the cast to succeed.
        /// </summary>
        public UpdateHistoryEntitySpecification WithEmployeeReferences(ICollection<int> employees)
        {
            AndExpression(arg => employees.Contains(((UpdateHistoryIdentifier)arg.UID).EmployeeReference), "WithEmployeeReferences", employees);
            return this;
        }

        public UpdateHistoryEntitySpecification ExcludeAnnuallyPaidEmployees()
        {
            AndExpression(e => e.PaymentPeriod != EmployeePaymentPeriod.Annually, "ExcludeAnnuallyPaidEmployees", null);
            return this;
        }
    }
}
