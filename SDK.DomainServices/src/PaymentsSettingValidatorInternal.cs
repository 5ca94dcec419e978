/*
 * Runs the AdditionalValidation hook for a PaymentsSettingEntity and returns its results as a
 * list; with the base hook the list is empty.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class PaymentsSettingValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(PaymentsSettingEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(PaymentsSettingEntity entity,
            IEntityValidationContext validationContext)
        {
            // Collecting into a List makes Validate eager: the hook's iterator is fully enumerated
            // before the method returns.
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
