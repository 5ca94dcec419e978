/*
 * Base validator for submission entities with no per-field checks. Validate returns only what the
 * virtual AdditionalValidation hook yields, gathered into a List. The result is empty unless a
 * subclass overrides the hook.
 */
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class EmployeeSubmissionValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeSubmissionEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(EmployeeSubmissionEntity entity, IEntityValidationContext validationContext)
        {
            var toReturn = new List<ValidationResult>();
            toReturn.AddRange(AdditionalValidation(entity, validationContext));

            return toReturn;
        }
    }
}
