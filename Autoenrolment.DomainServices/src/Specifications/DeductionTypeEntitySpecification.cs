/*
 * Builds deduction-type filters: WithDeductionReference ANDs a match on the identifier's
 * DednReference and returns the same specification so conditions chain.
 */
using SDK.DomainServices;

namespace Autoenrolment.DomainServices.Specifications
{
    public class DeductionTypeEntitySpecification :
        CompositeSpecification<DeductionTypeEntity>
    {
        public DeductionTypeEntitySpecification WithDeductionReference(int reference)
        {
            base.AndExpression(arg => ((DeductionTypeIdentifier)arg.UID).DednReference == reference, "WithDeductionReference", reference);
            return this; // to continue chaining up with method calls
        }
    }
}
