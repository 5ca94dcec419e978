/*
 * Base validator for the ad hoc report view entity. Validate copies whatever the virtual
 * AdditionalValidation hook yields into a new list, and subclasses add rules by overriding that
 * hook.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #region ValidatorInternal

    public abstract class ViewSimpleAdHocReportValidatorInternal
    {

        /// <summary>
        /// Yields nothing by default, so a subclass without an override gets an empty list.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(ViewSimpleAdHocReportEntity entity, SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(
            ViewSimpleAdHocReportEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)

        {
            List<ValidationResult> validationResults = new List<ValidationResult>();
            // AddRange drains the lazy hook at once, so the override runs inside Validate.
            validationResults.AddRange(
                this.AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
    #endregion
}
