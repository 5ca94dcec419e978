/*
 * Filters creditor entities by creditor type and by membership in a list of statuses. Each method
 * returns the same instance for chaining.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;
using System;

namespace Payments.DomainServices
{
    /// <summary>
    /// Specification for querying for a Payee entity 
    /// </summary>
    public class PayeeEntitySpecification : CompositeSpecification<PaymentsCreditorEntity>
    {
        public PayeeEntitySpecification OfType(CreditorType payeeType)
        {
            AndExpression(m => m.CreditorType == payeeType, nameof(OfType), payeeType);
            return this;
        }

        /// <summary>
        /// An empty status list matches no entity, since no status is contained in it.
        /// </summary>
        public PayeeEntitySpecification WithStatuses(List<CreditorStatus> statuses)
        {
            AndExpression(m => statuses.Contains(m.CreditorStatus), nameof(WithStatuses), statuses);
            return this;
        }

    }
}
