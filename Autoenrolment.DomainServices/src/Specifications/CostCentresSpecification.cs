/*
 * Builds a filter over CostCentre projections by reference; each WithReference call adds a
 * predicate through the inherited AndExpression and returns the same instance, so calls can be
 * chained.
 */
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;

namespace Autoenrolment.DomainServices.Specifications
{
    public class CostCentresSpecification : CompositeSpecification<CostCentre>
    {
        public CostCentresSpecification WithReference(CostCentreIdentifier costCentre)
        {
            // Unwraps the identifier to its integer Reference and defers to the int overload.
            return WithReference(costCentre.Reference);
        }

        public CostCentresSpecification WithReference(int costCentre)
        {
            AndExpression(arg => arg.TypedUID.Reference == costCentre, "WithReference", costCentre);
            return this;
        }
    }
}
