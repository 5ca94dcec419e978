/*
 * Validate for PensionHistoryEntity runs the AdditionalValidation hook first and then, when the
 * context selects ProcessDate, the abstract ValidateProcessDate check, returning both sets of
 * results in that order in one list.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class PensionHistoryValidatorInternal
    {
        public abstract IEnumerable<ValidationResult> ValidateProcessDate(PensionHistoryEntity entity);

        public virtual IEnumerable<ValidationResult> AdditionalValidation(PensionHistoryEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(PensionHistoryEntity entity, IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            // The hook runs regardless of selection; only the ProcessDate check is gated by the
            // context.
            if (validationContext.ShouldValidate(nameof(PensionHistoryEntity.ProcessDate)))
            {
                validationResults.AddRange(ValidateProcessDate(entity));
            }

            return validationResults;
        }
    }
}
