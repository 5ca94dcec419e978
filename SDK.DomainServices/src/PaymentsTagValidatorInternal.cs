/*
 * Validates a PaymentsTagEntity by delegating to AdditionalValidation, which yields nothing unless
 * overridden; Validate then returns the collected results as a list.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class PaymentsTagValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(PaymentsTagEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        /// <summary>
        /// Any exception thrown by an overriding hook surfaces here, during AddRange, not when the
        /// caller enumerates.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(PaymentsTagEntity entity, IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
