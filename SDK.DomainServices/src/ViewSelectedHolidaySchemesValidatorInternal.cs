/*
 * Base validator for the holiday schemes view entity. Validate puts whatever the virtual
 * AdditionalValidation hook yields into a new list, so subclasses add rules by overriding that
 * hook.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #region ValidatorInternal

    public abstract class ViewSelectedHolidaySchemesValidatorInternal
    {

        /// <summary>
        /// Yields nothing by default, so a subclass without an override always receives an empty
        /// list.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(ViewSelectedHolidaySchemesEntity entity, SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(
            ViewSelectedHolidaySchemesEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)

        {
            List<ValidationResult> validationResults = new List<ValidationResult>();
            // AddRange drains the lazy hook at once, so the override runs during Validate.
            validationResults.AddRange(
                this.AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
    #endregion
}
