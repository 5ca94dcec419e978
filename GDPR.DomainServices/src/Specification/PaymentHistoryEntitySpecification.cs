using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class PaymentHistoryEntitySpecification.
    /// </summary>
    public class PaymentHistoryEntitySpecification : CompositeSpecification<PaymentHistoryEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentHistoryEntitySpecification.</returns>
        public PaymentHistoryEntitySpecification MultiFieldSearch(string searchTerm)
        {
            OrDescription(searchTerm);
            return this;
        }

        /// <summary>
        /// Ordescriptions the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentHistoryEntitySpecification.</returns>
        public PaymentHistoryEntitySpecification OrDescription(string searchTerm)
        {
            OrExpression(args =>  args.Description.Contains(searchTerm), "OrDescription", searchTerm);
            return this;
        }
    }
}
