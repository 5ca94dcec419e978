/*
 * Validates a PensionSchemeEntity in a fixed order: the AdditionalValidation hook, then the SCON,
 * sort code and bank account checks each gated by ShouldValidate, then the provider address and
 * the provider and administrator contact details through their own component validators. All
 * results are gathered into one list.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class PensionSchemeValidatorInternal
    {
        public abstract IEnumerable<ValidationResult> ValidateSCONReference(PensionSchemeEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateProviderSortCode(PensionSchemeEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateProviderBankAccountNumber(PensionSchemeEntity entity);

        public virtual IEnumerable<ValidationResult> AdditionalValidation(PensionSchemeEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        /// <summary>
        /// The entity must not be null: its component properties are read directly, which would
        /// throw.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(PensionSchemeEntity entity, IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            if (validationContext.ShouldValidate(nameof(PensionSchemeEntity.SCONReference)))
            {
                validationResults.AddRange(ValidateSCONReference(entity));
            }

            if (validationContext.ShouldValidate(nameof(PensionSchemeEntity.ProviderSortCode)))
            {
                validationResults.AddRange(ValidateProviderSortCode(entity));
            }

            if (validationContext.ShouldValidate(nameof(PensionSchemeEntity.ProviderBankAccountNumber)))
            {
                validationResults.AddRange(ValidateProviderBankAccountNumber(entity));
            }

            // Component checks run whenever the component is present, without a ShouldValidate
            // test here; a null component is skipped. The child validator gets the context
            // returned by Nested for that property name.
            if (entity.ProviderAddress != null)
            {
                var componentValidator = new AddressValidator();
                validationResults.AddRange(componentValidator.Validate(entity.ProviderAddress,
                    validationContext.Nested(nameof(entity.ProviderAddress))));
            }

            if (entity.ProviderContactDetails != null)
            {
                var componentValidator = new ContactDetailsValidator();
                validationResults.AddRange(componentValidator.Validate(entity.ProviderContactDetails,
                    validationContext.Nested(nameof(entity.ProviderContactDetails))));
            }

            // Administrator contact details reuse ContactDetailsValidator with a context nested
            // under AdministratorContactDetails instead of ProviderContactDetails; a new validator
            // is created for each component.
            if (entity.AdministratorContactDetails != null)
            {
                var componentValidator = new ContactDetailsValidator();
                validationResults.AddRange(componentValidator.Validate(entity.AdministratorContactDetails,
                    validationContext.Nested(nameof(entity.AdministratorContactDetails))));
            }

            return validationResults;
        }
    }
}
