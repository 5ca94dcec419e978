/*
 * Validate for StatutoryFundingEntity runs the AdditionalValidation hook, then the abstract
 * end-of-tax-year check when the context selects it, returning all results in one list.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class StatutoryFundingValidatorInternal
    {
        public abstract IEnumerable<ValidationResult> ValidateEndOfTaxYear(StatutoryFundingEntity entity);

        public virtual IEnumerable<ValidationResult> AdditionalValidation(StatutoryFundingEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(StatutoryFundingEntity entity, IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            // The selection key comes from StatutoryFundingIdentifier, not the entity; nameof
            // gives just EndOfTaxYear, so the context is asked for that bare name.
            if (validationContext.ShouldValidate(nameof(StatutoryFundingIdentifier.EndOfTaxYear)))
            {
                validationResults.AddRange(ValidateEndOfTaxYear(entity));
            }

            return validationResults;
        }
    }
}
