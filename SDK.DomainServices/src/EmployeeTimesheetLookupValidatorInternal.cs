/*
 * Base validator for timesheet lookup entities with no per-field checks. Validate returns only the
 * results of the virtual AdditionalValidation hook, gathered into a List. Without an override the
 * list is always empty.
 */
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class EmployeeTimesheetLookupValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeTimesheetLookupEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(EmployeeTimesheetLookupEntity entity, IEntityValidationContext validationContext)
        {
            var toReturn = new List<ValidationResult>();
            toReturn.AddRange(AdditionalValidation(entity, validationContext));

            return toReturn;
        }
    }
}
