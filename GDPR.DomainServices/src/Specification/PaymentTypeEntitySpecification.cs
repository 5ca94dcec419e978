using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class PaymentTypeEntitySpecification.
    /// </summary>
    public class PaymentTypeEntitySpecification : CompositeSpecification<PaymentTypeEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentTypeEntitySpecification.</returns>
        public PaymentTypeEntitySpecification MultiFieldSearch(string searchTerm)
        {      
                // Only the description is searched for payment types.
                OrDescription(searchTerm);
                return this;
        }

        /// <summary>
        /// Ordescriptions the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentTypeEntitySpecification.</returns>
        public PaymentTypeEntitySpecification OrDescription(string searchTerm)
        {
            // A payment type matches when its description holds the term anywhere.
            OrExpression(args => args.Description.Contains(searchTerm), "OrDescription", searchTerm);
            return this;
        }
      }
}
