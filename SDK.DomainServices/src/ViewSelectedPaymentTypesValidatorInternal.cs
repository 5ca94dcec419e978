/*
 * Base validator for the payment types view entity. Validate copies what the virtual
 * AdditionalValidation hook yields into a new list, so subclasses add rules by overriding that
 * hook.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #region ValidatorInternal

    public abstract class ViewSelectedPaymentTypesValidatorInternal
    {

        /// <summary>
        /// Yields nothing by default, so a subclass without an override always receives an empty
        /// list.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(ViewSelectedPaymentTypesEntity entity, SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(
            ViewSelectedPaymentTypesEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)

        {
            List<ValidationResult> validationResults = new List<ValidationResult>();
            // AddRange drains the lazy hook at once, so the override runs within Validate.
            validationResults.AddRange(
                this.AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
    #endregion
}
