/*
 * Adds the EmployeeAppraisalEntity date rule through the AdditionalValidation hook. A
 * NextAppraisal earlier than DateOfAppraisal yields one result naming both properties.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class EmployeeAppraisalValidator : EmployeeAppraisalValidatorInternal
    {
        public override IEnumerable<ValidationResult> AdditionalValidation(EmployeeAppraisalEntity entity, IEntityValidationContext validationContext)
        {
            // The context is queried once, with both date properties in a single array.
            if (validationContext.ShouldValidate(new[]
                {
                    EmployeeAppraisalEntity.PropertyNames.DateOfAppraisal,
                    EmployeeAppraisalEntity.PropertyNames.NextAppraisal
                }))
            {
                // If either date is missing, the check is skipped. Equal dates pass because the
                // comparison is strict, while a next appraisal one day before the current one is
                // reported.
                if (entity.DateOfAppraisal != null &&
                    entity.NextAppraisal != null &&
                    (entity.NextAppraisal < entity.DateOfAppraisal))
                {
                    yield return new ValidationResult(
                        -1,
                        "Next appraisal date must be after date of current appraisal",
                        new[] { EmployeeAppraisalEntity.PropertyNames.DateOfAppraisal, EmployeeAppraisalEntity.PropertyNames.NextAppraisal });
                }
            }
        }
    }
}
