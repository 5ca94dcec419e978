/*
 * Lets employee groups be found by free text: MultiFieldSearch delegates to OrDescription, which
 * adds one substring predicate on Description and returns this for chaining.
 */
namespace GDPR.DomainServices.Specification
{
    using SDK.DomainServices;
    using System;
    using System.Linq;

    public class EmployeeGroupEntitySpecification : CompositeSpecification<EmployeeGroupEntity>
    {
        public EmployeeGroupEntitySpecification MultiFieldSearch(string searchTerm)
        {
            OrDescription(searchTerm);
            return this;
        }

        public EmployeeGroupEntitySpecification OrDescription(string searchTerm)
        {
            // Any part of the description matches, e.g. the term "Sales" matches "UK Sales Team".
            OrExpression(args => args.Description.Contains(searchTerm), "OrDescription", searchTerm);
            return this;
        }
    }
}
