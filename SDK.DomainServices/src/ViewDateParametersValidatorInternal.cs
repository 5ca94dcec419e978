/*
 * Validates a ViewDateParametersEntity by running the AdditionalValidation hook once and
 * collecting whatever it yields into a new list.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #region ValidatorInternal

    /// <summary>
    /// Base for the ViewDateParameters validator. With no override, Validate returns an empty list.
    /// </summary>
    public abstract class ViewDateParametersValidatorInternal
    {

        /// <summary>
        /// Subclass hook for extra rules; the context is passed through from Validate untouched.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(ViewDateParametersEntity entity, SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(
            ViewDateParametersEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)

        {
            List<ValidationResult> validationResults = new List<ValidationResult>();
            // AddRange iterates the hook immediately, so exceptions from an override propagate out
            // of Validate itself.
            validationResults.AddRange(
                this.AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
    #endregion
}
