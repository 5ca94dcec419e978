/*
 * Abstract base for EmployeeAppraisalEntity validation. Validate returns a new list holding
 * whatever AdditionalValidation yields, which is empty unless the hook is overridden.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    // ReSharper disable once InconsistentNaming
    public abstract class EmployeeAppraisalValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeAppraisalEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(EmployeeAppraisalEntity entity, IEntityValidationContext validationContext)
        {
            var validationResults = new List<ValidationResult>();

            // EmployeeAppraisalValidator puts its date rule in the override, so that rule runs
            // when AddRange enumerates the hook here.
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
