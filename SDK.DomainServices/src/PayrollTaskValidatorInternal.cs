/*
 * Validates a PayrollTaskEntity only through AdditionalValidation; the base hook yields nothing,
 * so Validate returns an empty list unless a subclass overrides it.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class PayrollTaskValidatorInternal
    {
        /// <summary>
        /// Receives the unfiltered context, so an override must consult ShouldValidate itself if it
        /// is to honour field selection.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(PayrollTaskEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(PayrollTaskEntity entity, IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
