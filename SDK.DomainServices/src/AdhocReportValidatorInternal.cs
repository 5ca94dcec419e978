/*
 * Abstract base for AdhocReportEntity validation. Validate copies whatever the overridable
 * AdditionalValidation hook yields into a new list. The default hook yields nothing, so without an
 * override the list is empty.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    // ReSharper disable once InconsistentNaming
    public abstract class AdhocReportValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(AdhocReportEntity entity, IEntityValidationContext validationContext)
        {
            // A null entity is accepted here, because the default hook never reads it.
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(AdhocReportEntity entity, IEntityValidationContext validationContext)
        {
            var validationResults = new List<ValidationResult>();

            // AddRange drains the hook's lazy iterator, so any overriding rules run inside
            // Validate rather than when the caller reads the list.
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
