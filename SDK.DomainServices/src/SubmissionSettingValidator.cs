/*
 * Supplies the submission setting checks: contact forenames and surname must pass
 * ValidationHelper.IsValidName, and when submitting as an agent the agent name must be present and
 * alphanumeric. Each failing check yields one CriticalError, formatted with the field name.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Properties;

namespace SDK.DomainServices
{
    public class SubmissionSettingValidator : SubmissionSettingValidatorInternal
    {
        /// <summary>
        /// Overrides the hook with the same empty result as the base, so only the field checks
        /// contribute.
        /// </summary>
        public override IEnumerable<ValidationResult> AdditionalValidation(SubmissionSettingEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        public override IEnumerable<ValidationResult> ValidateContactForenames(SubmissionSettingEntity entity)
        {
            // Forename and surname share the LettersOnly message, told apart only by the field
            // name formatted into it.
            if (!ValidationHelper.IsValidName(entity.ContactForenames))
            {
                yield return new ValidationResult(ValidationSeverities.CriticalError, string.Format(Resources.LettersOnly, nameof(entity.ContactForenames)), new[] { nameof(entity.ContactForenames) });
            }
        }

        public override IEnumerable<ValidationResult> ValidateContactSurname(SubmissionSettingEntity entity)
        {
            if (!ValidationHelper.IsValidName(entity.ContactSurname))
            {
                yield return new ValidationResult(ValidationSeverities.CriticalError, string.Format(Resources.LettersOnly, nameof(entity.ContactSurname)), new[] { nameof(entity.ContactSurname) });
            }
        }

        public override IEnumerable<ValidationResult> ValidateSubmitAsAgent(SubmissionSettingEntity entity)
        {
            // With SubmitAsAgent false the agent name is ignored. When true, a null name gives
            // MandatoryFieldNotSet; any other value, including an empty string, is judged by
            // IsAlphaNumeric. Both errors list AgentName and SubmitAsAgent as affected fields.
            if (entity.SubmitAsAgent)
            {
                if (entity.AgentName == null)
                {
                    yield return new ValidationResult(ValidationSeverities.CriticalError, string.Format(Resources.MandatoryFieldNotSet, nameof(entity.AgentName)), new[] { nameof(entity.AgentName), nameof(entity.SubmitAsAgent) });
                }
                else if (!ValidationHelper.IsAlphaNumeric(entity.AgentName))
                {
                    yield return new ValidationResult(ValidationSeverities.CriticalError, string.Format(Resources.LettersAndNumbersOnly, nameof(entity.AgentName)), new[] { nameof(entity.AgentName), nameof(entity.SubmitAsAgent) });
                }
            }
        }
    }
}
