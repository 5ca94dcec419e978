/*
 * Validates a CompanyBankAccountEntity in two steps. First it runs the AdditionalValidation hook.
 * Then it passes AccountDetails to a fresh BankAccountValidator, under a context nested at
 * "AccountDetails". The hook's results come first in the returned list.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    // ReSharper disable once InconsistentNaming
    public abstract class CompanyBankAccountValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(CompanyBankAccountEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(CompanyBankAccountEntity entity, IEntityValidationContext validationContext)
        {
            var validationResults = new List<ValidationResult>();

            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            // A missing AccountDetails is skipped rather than reported. The entity itself must not
            // be null, because it is dereferenced here.
            if (entity.AccountDetails != null)
            {
                // Validate embedded Bank Account Entity.
                validationResults.AddRange(new BankAccountValidator().Validate(entity.AccountDetails, validationContext.Nested("AccountDetails")));
            }

            return validationResults;
        }
    }
}
