/*
 * Validate for SubmissionSettingEntity runs the AdditionalValidation hook, then the forename,
 * surname and agent checks each only when the context selects that property, then the contact
 * details through ContactDetailsValidator. Results are appended in that order to one list.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class SubmissionSettingValidatorInternal
    {
        public abstract IEnumerable<ValidationResult> ValidateContactForenames(SubmissionSettingEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateContactSurname(SubmissionSettingEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateSubmitAsAgent(SubmissionSettingEntity entity);

        public virtual IEnumerable<ValidationResult> AdditionalValidation(SubmissionSettingEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(SubmissionSettingEntity entity,
            IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            if (validationContext.ShouldValidate(nameof(SubmissionSettingEntity.ContactForenames)))
            {
                validationResults.AddRange(ValidateContactForenames(entity));
            }

            if (validationContext.ShouldValidate(nameof(SubmissionSettingEntity.ContactSurname)))
            {
                validationResults.AddRange(ValidateContactSurname(entity));
            }

            // Agent checking is keyed on SubmitAsAgent, so deselecting that property also skips
            // the AgentName rules.
            if (validationContext.ShouldValidate(nameof(SubmissionSettingEntity.SubmitAsAgent)))
            {
                validationResults.AddRange(ValidateSubmitAsAgent(entity));
            }

            // The contact component is checked whenever present, not gated by ShouldValidate here,
            // using the context Nested returns for Contact; a null Contact adds nothing. The
            // entity itself must be non-null, since Contact is read directly.
            if (entity.Contact != null)
            {
                var componentValidator = new ContactDetailsValidator();
                validationResults.AddRange(componentValidator.Validate(entity.Contact, validationContext.Nested(nameof(entity.Contact))));
            }

            return validationResults;
        }
    }
}
