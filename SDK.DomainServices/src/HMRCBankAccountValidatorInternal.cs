/*
 * Base validator for HMRC bank account entities with no per-field checks. Validate returns only
 * the virtual AdditionalValidation hook's results in a List. The list is empty unless a subclass
 * overrides the hook.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class HMRCBankAccountValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(HMRCBankAccountEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(HMRCBankAccountEntity entity, IEntityValidationContext validationContext)
        {
            var toReturn = new List<ValidationResult>();
            toReturn.AddRange(AdditionalValidation(entity, validationContext));

            return toReturn;
        }
    }
}
