using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class PaymentsTransactionSpecification.
    /// </summary>
    public class PaymentsTransactionSpecification : CompositeSpecification<PaymentsTransactionEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsTransactionSpecification.</returns>
        public PaymentsTransactionSpecification MultiFieldSearch(string searchTerm)
        {
            // Transactions are found through their tags or their note.
            OrTag(searchTerm);
            OrNote(searchTerm);

            return this;
        }

        /// <summary>
        /// ORs the tag.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsTransactionSpecification.</returns>
        public PaymentsTransactionSpecification OrTag(string searchTerm)
        {
            // The label "OrTag" is passed to the base class with the expression; it differs from
            // the member name Tags.
            OrExpression(args =>  args.Tags.Contains(searchTerm), "OrTag", searchTerm);
            return this;
        }

        /// <summary>
        /// ORs the note.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsTransactionSpecification.</returns>
        public PaymentsTransactionSpecification OrNote(string searchTerm)
        {
            // Notes are free text and are matched as a substring.
            OrExpression(args =>  args.Note.Contains(searchTerm), "OrNote", searchTerm);
            return this;
        }

    }
}
