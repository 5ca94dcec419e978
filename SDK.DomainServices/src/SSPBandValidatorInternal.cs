/*
 * Validates an SSPBandEntity using only the AdditionalValidation hook, which yields nothing by
 * default, so Validate returns an empty list unless overridden.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class SSPBandValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(SSPBandEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(SSPBandEntity entity, IEntityValidationContext validationContext)
        {
            // The hook's iterator is drained by AddRange before returning, so its checks run at
            // call time.
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
