/*
 * Abstract base for CoinAnalysisEntity validation. Validate returns a new list holding whatever
 * AdditionalValidation yields, which is empty unless a subclass overrides it.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    // ReSharper disable once InconsistentNaming
    public abstract class CoinAnalysisValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(CoinAnalysisEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(CoinAnalysisEntity entity, IEntityValidationContext validationContext)
        {
            var validationResults = new List<ValidationResult>();

            // Enumerating the lazy hook here runs any override's rules during Validate.
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
