using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class PensionHistoryEntitySpecification.
    /// </summary>
    public class PensionHistoryEntitySpecification : CompositeSpecification<PensionHistoryEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionHistoryEntitySpecification.</returns>
        public PensionHistoryEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // Only the description is searched in pension history.
            OrDescription(searchTerm);
            return this;
        }

        /// <summary>
        /// Ordescriptions the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionHistoryEntitySpecification.</returns>
        public PensionHistoryEntitySpecification OrDescription(string searchTerm)
        {
            // A record matches when its description holds the term anywhere.
            OrExpression(args =>  args.Description.Contains(searchTerm), "OrDescription", searchTerm); 
            return this;
        }
    }
}
