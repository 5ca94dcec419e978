/*
 * Template for validating a PVEExceptionEntity: Validate first gathers the AdditionalValidation
 * results, then asks the context, by property name, whether each of the four employee fields is
 * selected and appends that field's abstract check. All results are copied into one list in that
 * fixed order, so the returned list is fully built when Validate returns.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class PVEExceptionValidatorInternal
    {
        /// <summary>
        /// Each field check receives only the entity, not the context; selection by the context
        /// happens in Validate before the call.
        /// </summary>
        public abstract IEnumerable<ValidationResult> ValidateEmployeeTitle(PVEExceptionEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateEmployeeForename(PVEExceptionEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateEmployeeSurname(PVEExceptionEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateEmployeeNINumber(PVEExceptionEntity entity);

        public virtual IEnumerable<ValidationResult> AdditionalValidation(PVEExceptionEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(PVEExceptionEntity entity, IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            // ShouldValidate is keyed by nameof, the bare property name such as EmployeeTitle, so
            // renaming a property changes the key passed.
            if (validationContext.ShouldValidate(nameof(PVEExceptionEntity.EmployeeTitle)))
            {
                validationResults.AddRange(ValidateEmployeeTitle(entity));
            }

            if (validationContext.ShouldValidate(nameof(PVEExceptionEntity.EmployeeForename)))
            {
                validationResults.AddRange(ValidateEmployeeForename(entity));
            }

            if (validationContext.ShouldValidate(nameof(PVEExceptionEntity.EmployeeSurname)))
            {
                validationResults.AddRange(ValidateEmployeeSurname(entity));
            }

            if (validationContext.ShouldValidate(nameof(PVEExceptionEntity.EmployeeNINumber)))
            {
                validationResults.AddRange(ValidateEmployeeNINumber(entity));
            }

            return validationResults;
        }
    }
}
