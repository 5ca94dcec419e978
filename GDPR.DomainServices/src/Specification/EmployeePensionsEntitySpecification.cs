/*
 * Narrows pension records to those whose employee scheme reference contains the search term.
 * MultiFieldSearch only calls OrEmployeeSchemeReference, which passes its Contains predicate,
 * label and term to OrExpression and returns this for chaining.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification {
    public class EmployeePensionsEntitySpecification : CompositeSpecification<EmployeePensionEntity>
    {

        public EmployeePensionsEntitySpecification MultiFieldSearch(string searchTerm)
        {
            OrEmployeeSchemeReference(searchTerm);
            return this;
        }

        public EmployeePensionsEntitySpecification OrEmployeeSchemeReference(string searchTerm) {
            OrExpression(args => args.EmployeeSchemeReference.Contains(searchTerm), "OrEmployeeSchemeReference", searchTerm);
            return this;
        }
    }

}
