/*
 * Builds a free-text search over employee car-details entities by adding substring predicates
 * through the CompositeSpecification base. MultiFieldSearch combines the current car's model and
 * registration with the make-model and registration of the car recorded as replaced under P46.
 * Each Or method passes OrExpression its own label and returns this so calls chain.
 */
namespace GDPR.DomainServices.Specification
{
    using SDK.DomainServices;
    using System;
    using System.Linq;

    public class EmployeeCarDetailsEntitySpecification : CompositeSpecification<EmployeeCarDetailsEntity>
    {
        /// <summary>
        /// Implement the multi-field search
        /// </summary>
        /// <param name="searchTerm">Term to be used to perform the search.</param>
        public EmployeeCarDetailsEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // The current car's two predicates come first, then the two for the replaced car; each
            // call adds one predicate.
            OrModel(searchTerm);
            OrRegistration(searchTerm);
            OrP46ReplacedModel(searchTerm);
            OrP46ReplacedRegistration(searchTerm);
            return this;
        }

        /// <summary>
        /// Provide an "or" filter for a model
        /// </summary>
        /// <param name="searchTerm">String with the "model"</param>
        public EmployeeCarDetailsEntitySpecification OrModel(string searchTerm)
        {
            OrExpression(args => args.CarModel.Contains(searchTerm), "OrModel", searchTerm);
            return this;
        }

        public EmployeeCarDetailsEntitySpecification OrRegistration(string searchTerm)
        {
            // The current registration is not a field on the entity but on its UID, cast with as
            // to EmployeeCarDetailsIdentifier. A UID of any other type gives null, and reading
            // CarRegn from it then throws.
            OrExpression(args => (args.UID as EmployeeCarDetailsIdentifier).CarRegn.Contains(searchTerm), "OrRegistration", searchTerm);
            return this;
        }

        public EmployeeCarDetailsEntitySpecification OrP46ReplacedModel(string searchTerm)
        {
            // The label passed here is "OrReplacedModel", not the method name.
            OrExpression(args => args.P46CarReplacedCarMakeModel.Contains(searchTerm), "OrReplacedModel", searchTerm);
            return this;
        }

        public EmployeeCarDetailsEntitySpecification OrP46ReplacedRegistration(string searchTerm)
        {
            OrExpression(args => args.P46CarReplacedRegn.Contains(searchTerm), "OrReplacedRegistration", searchTerm);
            return this;
        }

    }
}
