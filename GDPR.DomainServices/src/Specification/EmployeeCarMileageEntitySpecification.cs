/*
 * Adds free-text filters for employee car mileage entries: MultiFieldSearch ORs a substring match
 * on Narrative with one on the car registration, and both methods return this so they chain.
 */
namespace GDPR.DomainServices.Specification
{
    using SDK.DomainServices;
    using System;
    using System.Linq;

    public class EmployeeCarMileageEntitySpecification : CompositeSpecification<EmployeeCarMileageEntity>
    {
        public EmployeeCarMileageEntitySpecification MultiFieldSearch(string searchTerm)
        {
            OrNarrative(searchTerm);
            OrRegistration(searchTerm);
            return this;
        }

        public EmployeeCarMileageEntitySpecification OrNarrative(string searchTerm)
        {
            OrExpression(args => args.Narrative.Contains(searchTerm), "OrNarrative", searchTerm);
            return this;
        }

        public EmployeeCarMileageEntitySpecification OrRegistration(string searchTerm)
        {
            // The registration is read from the UID through an as cast to
            // EmployeeCarMileageIdentifier, so a UID of another type gives null before CarRegn is
            // read.
            OrExpression(args => (args.UID as EmployeeCarMileageIdentifier).CarRegn.Contains(searchTerm), "OrRegistration", searchTerm);
            return this;
        }
    }
}
