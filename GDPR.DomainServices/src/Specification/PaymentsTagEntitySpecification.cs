using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class PaymentsTagEntitySpecification.
    /// </summary>
    public class PaymentsTagEntitySpecification : CompositeSpecification<PaymentsTagEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsTagEntitySpecification.</returns>
        public PaymentsTagEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // A tag matches when the term appears in either its name or its value.
            OrTagName(searchTerm);
            OrTagValue(searchTerm);
            return this;
        }

        /// <summary>
        /// Ors the tag name.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsTagEntitySpecification.</returns>
        public PaymentsTagEntitySpecification OrTagName(string searchTerm)
        {
            // The tag name is matched as a substring.
            OrExpression(args =>  args.TagName.Contains(searchTerm), "OrTagName", searchTerm);
            return this;
        }

        /// <summary>
        /// Ors the tag value.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsTagEntitySpecification.</returns>
        public PaymentsTagEntitySpecification OrTagValue(string searchTerm)
        {
            // The value is searched too, since the data held in a tag sits in its value.
            OrExpression(args =>  args.TagValue.Contains(searchTerm), "OrTagValue", searchTerm);
            return this;
        }

    }
}
