/*
 * Base validator for AE notice received entities with no per-field checks. Validate returns only
 * the results of the virtual AdditionalValidation hook in a List. Without an override the list is
 * always empty.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class EmployerAENoticeReceivedValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployerAENoticeReceivedEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(EmployerAENoticeReceivedEntity entity, IEntityValidationContext validationContext)
        {
            var toReturn = new List<ValidationResult>();
            toReturn.AddRange(AdditionalValidation(entity, validationContext));

            return toReturn;
        }
    }
}
