using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class PaymentsBatchReferenceEntitySpecification.
    /// </summary>
    public class PaymentsBatchReferenceEntitySpecification : CompositeSpecification<PaymentsBatchReferenceEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsBatchReferenceEntitySpecification.</returns>
        public PaymentsBatchReferenceEntitySpecification MultiFieldSearch(string searchTerm)
        {   
            // The batch reference is the only field searched; a partial reference is enough to
            // find the batch.
            OrBatchReference(searchTerm);
            return this;
        }         

        /// <summary>
        /// Orbatches the reference.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsBatchReferenceEntitySpecification.</returns>
        public PaymentsBatchReferenceEntitySpecification OrBatchReference(string searchTerm)
        {
            // The term is also passed under the label "OrBatchReference" for the base class to
            // receive with the expression.
            OrExpression(args => args.BatchReference.Contains(searchTerm), "OrBatchReference", searchTerm);
             
            return this;
        }
    }
}
