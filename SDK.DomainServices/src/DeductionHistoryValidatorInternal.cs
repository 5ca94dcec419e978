/*
 * Abstract base for DeductionHistoryEntity validation. Validate returns a new list of the
 * AdditionalValidation hook's results, which is empty when the hook is not overridden.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    // ReSharper disable once InconsistentNaming
    public abstract class DeductionHistoryValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(DeductionHistoryEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(DeductionHistoryEntity entity, IEntityValidationContext validationContext)
        {
            var validationResults = new List<ValidationResult>();

            // The hook is lazy, so any override's rules run at this AddRange.
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
