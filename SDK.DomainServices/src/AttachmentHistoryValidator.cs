/*
 * Pairs a concrete AttachmentHistoryEntity validator that adds nothing with its abstract base. The
 * base's Validate gathers the AdditionalValidation hook's results into a list. Because the default
 * hook yields nothing, an AttachmentHistoryValidator instance returns an empty list.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class AttachmentHistoryValidator : AttachmentHistoryValidatorInternal
    {
    }

    // ReSharper disable once InconsistentNaming
    public abstract class AttachmentHistoryValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(AttachmentHistoryEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(AttachmentHistoryEntity entity, IEntityValidationContext validationContext)
        {
            var validationResults = new List<ValidationResult>();

            // The hook is an iterator, so its rules run only when AddRange enumerates it here.
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
