/*
 * Validate enumerates the virtual AdditionalValidation hook once and returns the yielded results
 * as a new list.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #region ValidatorInternal

    /// <summary>
    /// Base for the ViewForecastValues validator. With no override, Validate returns an empty list.
    /// </summary>
    public abstract class ViewForecastValuesValidatorInternal
    {

        /// <summary>
        /// Iterator hook whose body runs lazily during Validate's enumeration, receiving entity and
        /// context exactly as passed.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(ViewForecastValuesEntity entity, SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(
            ViewForecastValuesEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)

        {
            List<ValidationResult> validationResults = new List<ValidationResult>();
            // AddRange drains the hook at once, so the list returned below already holds every
            // result.
            validationResults.AddRange(
                this.AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
    #endregion
}
