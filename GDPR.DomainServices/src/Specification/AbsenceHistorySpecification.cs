using System;
using System.Linq;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Search rules for absence records, each adding an OR condition to the composite
    /// specification.
    /// </summary>
    public class AbsenceHistorySpecification : CompositeSpecification<AbsenceEntity>
    {
        /// <summary>
        /// Searches the narrative only; absence type is left out of the multi-field search.
        /// </summary>
        public AbsenceHistorySpecification MultiFieldSearch(string searchTerm)
        {
            OrNarrative(searchTerm);

            return this;
        }

        /// <summary>
        /// OrAbsenceType - Wing search
        /// </summary>
        /// <param name="searchTerm">string to be used to find absence types containing this string</param>
        /// <returns></returns>
        public AbsenceHistorySpecification OrAbsenceType(string searchTerm)
        {
            // Matches the text form of AbsenceType, so the term is compared against the value's
            // name rather than a stored string.
            OrExpression(args => args.AbsenceType.ToString().Contains(searchTerm), nameof(OrAbsenceType), searchTerm);
            return this;
        }

        /// <summary>
        /// OrNarrative - Wing search
        /// </summary>
        /// <param name="searchTerm">string to be used to find narrative containing this string</param>
        /// <returns></returns>
        public AbsenceHistorySpecification OrNarrative(string searchTerm)
        {
            // Each call adds one more OR branch, so calling twice widens the match rather than
            // replacing it.
            OrExpression(args => args.Narrative.Contains(searchTerm), nameof(OrNarrative), searchTerm);
            return this;
        }
    }
}
