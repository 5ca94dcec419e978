/*
 * Validates a PaymentsTransactionEntity solely by calling the overridable AdditionalValidation
 * hook and copying its results into a new list, which stays empty when the hook is not overridden.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class PaymentsTransactionValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(PaymentsTransactionEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        /// <summary>
        /// Each call builds a new list, so results from separate calls never share storage.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(PaymentsTransactionEntity entity,
            IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
