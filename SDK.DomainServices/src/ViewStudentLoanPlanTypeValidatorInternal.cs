/*
 * Base validator for the student loan plan type view entity. Validate gathers the virtual
 * AdditionalValidation hook's results into a new list, so subclasses add rules by overriding that
 * hook.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #region ValidatorInternal

    public abstract class ViewStudentLoanPlanTypeValidatorInternal
    {

        /// <summary>
        /// Yields nothing by default, so a subclass without an override always gets an empty list.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(ViewStudentLoanPlanTypeEntity entity, SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(
            ViewStudentLoanPlanTypeEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)

        {
            List<ValidationResult> validationResults = new List<ValidationResult>();
            // AddRange enumerates the hook immediately, so its checks run inside Validate.
            validationResults.AddRange(
                this.AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
    #endregion
}
