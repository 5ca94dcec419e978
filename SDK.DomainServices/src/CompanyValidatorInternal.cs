/*
 * Abstract base that fixes the order of CompanyEntity validation. It runs the AdditionalValidation
 * hook first, then the four abstract field checks, each gated by the context. Last, it validates
 * the embedded Address and HMRCBankAccount with their own validators. All results are concatenated
 * into one list in that order, so hook results precede field results, which precede nested ones.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    // ReSharper disable once InconsistentNaming
    public abstract class CompanyValidatorInternal
    { 
        /// <summary>
        /// Subclasses must implement all four checks. Each receives only the entity, so context
        /// filtering stays in Validate.
        /// </summary>
        public abstract IEnumerable<ValidationResult> ValidateTaxDistrict(CompanyEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateTaxReference(CompanyEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateECON(CompanyEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateCsaRef(CompanyEntity entity);

        public virtual IEnumerable<ValidationResult> AdditionalValidation(CompanyEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(CompanyEntity entity, IEntityValidationContext validationContext)
        {
            var validationResults = new List<ValidationResult>();

            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            // A field check runs only when the context selects that property. A skipped check adds
            // nothing to the list.
            if (validationContext.ShouldValidate(CompanyEntity.PropertyNames.TaxDistrict))
            {
                validationResults.AddRange(ValidateTaxDistrict(entity));
            }
            
            if (validationContext.ShouldValidate(CompanyEntity.PropertyNames.TaxReference))
            {
                validationResults.AddRange(ValidateTaxReference(entity));
            }

            if (validationContext.ShouldValidate(CompanyEntity.PropertyNames.ECON))
            {
                validationResults.AddRange(ValidateECON(entity));
            }

            if (validationContext.ShouldValidate(CompanyEntity.PropertyNames.CsaRef))
            {
                validationResults.AddRange(ValidateCsaRef(entity));
            } 

            // Nested entities are gated by a null check rather than by ShouldValidate. Each one
            // gets a context from Nested, keyed by its property name.
            if (entity.Address != null)
            {
                // Validate embedded Address Entity.
                validationResults.AddRange(new AddressValidator().Validate(entity.Address, validationContext.Nested(CompanyEntity.PropertyNames.Address)));
            }

            if (entity.HMRCBankAccount != null)
            {
                // Validate embedded Bank Account Entity.
                validationResults.AddRange(new BankAccountValidator().Validate(entity.HMRCBankAccount, validationContext.Nested(CompanyEntity.PropertyNames.HMRCBankAccount)));
            }

            return validationResults;
        }
    }
}
