/*
 * Builds filters on employee entities by last processed date, by the Reference number inside their
 * identifier, or by payments payee ID. Each method returns the same instance, so conditions can be
 * chained.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq;

namespace Payments.DomainServices
{
    /// <summary>
    /// Specification for querying for a Payee entity 
    /// </summary>
    public class EmployeePayeeSpecification : CompositeSpecification<EmployeeEntity>
    {
        /// <summary>
        /// The bound is inclusive: an employee processed exactly at updatedOnOrAfter matches.
        /// </summary>
        public EmployeePayeeSpecification UpdatedOnOrAfter(DateTime updatedOnOrAfter)
        {
            AndExpression(m => m.LastProcessedDate >= updatedOnOrAfter, nameof(UpdatedOnOrAfter), updatedOnOrAfter);
            return this;
        }

        public EmployeePayeeSpecification WithReference(int[] references)
        {
            AndExpression(m => references.Contains(((EmployeeIdentifier)m.UID).Reference), nameof(WithReference), references);
            return this;
        }


        public EmployeePayeeSpecification WithPaymentsIds(string[] ids)
        {
            AndExpression(m => ids.Contains(m.SagePaymentsPayeeID), nameof(WithPaymentsIds), ids);
            return this;

        }
    }
}
