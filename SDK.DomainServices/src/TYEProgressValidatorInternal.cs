/*
 * Validates a TYEProgressEntity only via AdditionalValidation; since the default hook yields
 * nothing, Validate returns an empty list unless a subclass adds rules.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class TYEProgressValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(TYEProgressEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(TYEProgressEntity entity, IEntityValidationContext validationContext)
        {
            // A new list per call, filled eagerly from the hook's iterator.
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
