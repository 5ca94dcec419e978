using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class NationalHolidayEntitySpecification.
    /// </summary>
    public class NationalHolidayEntitySpecification : CompositeSpecification<NationalHolidayEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>NationalHolidayEntitySpecification.</returns>
        public NationalHolidayEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // Only the description is matched, so a holiday record is found when its description
            // holds the search text anywhere within it.
            OrDescription(searchTerm);
            return this;
        }

        /// <summary>
        /// Ordescriptions the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>NationalHolidayEntitySpecification.</returns>
        public NationalHolidayEntitySpecification OrDescription(string searchTerm)
        {
            // The term is captured in the expression and also passed with the name
            // "OrDescription", so the base class receives both the predicate and its arguments.
            OrExpression(args =>  args.Description.Contains(searchTerm), "OrDescription", searchTerm);
            return this;
        }
    }
}
