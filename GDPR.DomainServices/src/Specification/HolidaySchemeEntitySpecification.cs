/*
 * Supports searching holiday scheme entities by a substring of their description. MultiFieldSearch
 * only delegates to OrDescription, which adds that one test to this instance and returns it so
 * further conditions can be chained.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Specification
{
    public class HolidaySchemeEntitySpecification : CompositeSpecification<HolidaySchemeEntity> {

        /// <summary>
        /// Holiday schemes are searched by description only.
        /// </summary>
        public HolidaySchemeEntitySpecification MultiFieldSearch(string searchTerm) {
            OrDescription(searchTerm);
            return this;
        }

        public HolidaySchemeEntitySpecification OrDescription(string searchTerm) {
            OrExpression(args => args.Description.Contains(searchTerm), "OrDescription", searchTerm);
            return this;
        }
    }
}
