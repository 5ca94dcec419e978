/*
 * Builds a filter over Department projections by reference; each WithReference call adds a
 * predicate through the inherited AndExpression and returns this same instance, so further
 * conditions can be chained.
 */
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;

namespace Autoenrolment.DomainServices.Specifications
{
    public class DepartmentsSpecification : CompositeSpecification< Department >
    {
        public DepartmentsSpecification WithReference (DepartmentIdentifier department)
        {
            // Unwraps the identifier to its integer Reference and defers to the int overload.
            return WithReference( department.Reference );
        }

        public DepartmentsSpecification WithReference (int department)
        {
            AndExpression( arg => arg.TypedUID.Reference == department, "WithReference", department);
            return this;
        }
    }
}
