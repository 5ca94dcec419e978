/*
 * Base validator for the deduction types view entity. Validate gathers what the virtual
 * AdditionalValidation hook yields into a new list, so subclasses add rules by overriding that
 * hook.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #region ValidatorInternal

    public abstract class ViewSelectedDeductionTypesValidatorInternal
    {

        /// <summary>
        /// Yields nothing by default, so a subclass without an override gets an empty list.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(ViewSelectedDeductionTypesEntity entity, SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(
            ViewSelectedDeductionTypesEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)

        {
            List<ValidationResult> validationResults = new List<ValidationResult>();
            // AddRange drains the lazy hook right away, so the override executes within Validate.
            validationResults.AddRange(
                this.AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
    #endregion
}
