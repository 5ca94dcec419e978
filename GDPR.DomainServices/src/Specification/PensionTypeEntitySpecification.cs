using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class PensionTypeEntitySpecification.
    /// </summary>
    public class PensionTypeEntitySpecification : CompositeSpecification<PensionTypeEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionTypeEntitySpecification.</returns>
        public PensionTypeEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // Only the description is searched for pension types.
            OrDescription(searchTerm);
            return this;
        }

        /// <summary>
        /// Ordescriptions the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionTypeEntitySpecification.</returns>
        public PensionTypeEntitySpecification OrDescription(string searchTerm)
        {
                // A pension type matches when its description holds the term anywhere.
                OrExpression(args =>  args.Description.Contains(searchTerm), "OrDescription", searchTerm);
                return this;
        }

    }
}
