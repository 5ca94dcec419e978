/*
 * Validates a TaxCodeHistoryEntity through the AdditionalValidation hook alone; the base hook
 * yields nothing, so Validate returns an empty list by default.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class TaxCodeHistoryValidatorInternal
    {
        /// <summary>
        /// Default body is an empty iterator, so callers get an empty sequence, never null.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(TaxCodeHistoryEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(TaxCodeHistoryEntity entity,
            IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
