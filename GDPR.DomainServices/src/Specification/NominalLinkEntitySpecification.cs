using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class NominalLinkEntitySpecification.
    /// </summary>
    public class NominalLinkEntitySpecification : CompositeSpecification<NominalLinkEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>NominalLinkEntitySpecification.</returns>
        public NominalLinkEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // The narrative is the only field searched for nominal links; a record matches when
            // the search text appears anywhere inside it.
            OrNarrative(searchTerm);

            return this;
        }

        /// <summary>
        /// Ornarratives the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>NominalLinkEntitySpecification.</returns>
      public NominalLinkEntitySpecification OrNarrative(string searchTerm)
        {
            // The expression is added as one more OR branch, so calling this twice with different
            // terms widens the match rather than narrowing it.
            OrExpression(args =>  args.Narrative.Contains(searchTerm), "OrNarrative", searchTerm);
            return this;
        }
    }
}
