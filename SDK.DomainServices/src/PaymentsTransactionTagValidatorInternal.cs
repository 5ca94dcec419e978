/*
 * Validation for a PaymentsTransactionTagEntity consists only of the AdditionalValidation hook;
 * the base version yields no results, so Validate returns an empty list by default.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class PaymentsTransactionTagValidatorInternal
    {
        /// <summary>
        /// Declared as an iterator with yield break, so the default returns an empty sequence
        /// rather than null.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(PaymentsTransactionTagEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(PaymentsTransactionTagEntity entity,
            IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
