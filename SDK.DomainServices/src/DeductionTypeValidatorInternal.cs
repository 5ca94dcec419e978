/*
 * Abstract base for DeductionTypeEntity validation. Validate runs the AdditionalValidation hook,
 * then the subclass's ValidateChildCareVoucher when the context asks for ChildCareVoucher. The
 * results are returned in that order in one new list.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    // ReSharper disable once InconsistentNaming
    public abstract class DeductionTypeValidatorInternal
    { 
        /// <summary>
        /// Each subclass must implement this check. It receives only the entity, so gating happens
        /// in Validate.
        /// </summary>
        public abstract IEnumerable<ValidationResult> ValidateChildCareVoucher(DeductionTypeEntity entity);

        public virtual IEnumerable<ValidationResult> AdditionalValidation(DeductionTypeEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(DeductionTypeEntity entity, IEntityValidationContext validationContext)
        {
            var validationResults = new List<ValidationResult>();

            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            // The gate consults only ChildCareVoucher. If ShouldValidate returns false for that
            // property, the rule is skipped, even though the rule also reads SalarySacrifice.
            if (validationContext.ShouldValidate(DeductionTypeEntity.PropertyNames.ChildCareVoucher))
            {
                validationResults.AddRange(ValidateChildCareVoucher(entity));
            }
            
            return validationResults;
        }
    }
}
