/*
 * Base validator for the student loan rates view entity. Validate copies whatever the virtual
 * AdditionalValidation hook yields into a new list, and subclasses add rules by overriding that
 * hook.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #region ValidatorInternal

    public abstract class ViewStudentLoanRatesValidatorInternal
    {

        /// <summary>
        /// Yields nothing by default, so a subclass without an override gets an empty list.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(ViewStudentLoanRatesEntity entity, SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(
            ViewStudentLoanRatesEntity entity,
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
