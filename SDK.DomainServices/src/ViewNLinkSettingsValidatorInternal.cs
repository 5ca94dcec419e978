/*
 * Validate is non-virtual; it runs the virtual AdditionalValidation hook fully and returns its
 * results as a new list.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #region ValidatorInternal

    /// <summary>
    /// Base for the ViewNLinkSettings validator. With no override, Validate returns an empty list.
    /// </summary>
    public abstract class ViewNLinkSettingsValidatorInternal
    {

        /// <summary>
        /// Iterator hook: nothing here executes until Validate enumerates it, and the arguments
        /// arrive without any null check.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(ViewNLinkSettingsEntity entity, SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(
            ViewNLinkSettingsEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)

        {
            List<ValidationResult> validationResults = new List<ValidationResult>();
            // All rules run during this call, so re-reading the returned list never reruns them.
            validationResults.AddRange(
                this.AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
    #endregion
}
