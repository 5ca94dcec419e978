/*
 * Validates a PostgraduateLoanRatesEntity by running the AdditionalValidation hook and listing its
 * results; the default hook yields none, so the list is empty.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class PostgraduateLoanRatesValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(PostgraduateLoanRatesEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        /// <summary>
        /// The entity and context are passed through untouched; the base class itself reads
        /// neither.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(PostgraduateLoanRatesEntity entity,
            IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
