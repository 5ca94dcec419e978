/*
 * Validates a PensionTypeEntity only via AdditionalValidation; because the base hook yields
 * nothing, Validate returns an empty list unless a subclass overrides the hook.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class PensionTypeValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(PensionTypeEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(PensionTypeEntity entity, IEntityValidationContext validationContext)
        {
            // Results are copied into this list, so the caller receives a materialised collection,
            // not a lazy sequence.
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
