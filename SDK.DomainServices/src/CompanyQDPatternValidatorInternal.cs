/*
 * Abstract base for CompanyQDPatternEntity validation. Validate runs the AdditionalValidation hook
 * first and then the subclass's ValidateSunToSatPattern. Both sets of results are returned in that
 * order in one new list.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    // ReSharper disable once InconsistentNaming
    public abstract class CompanyQDPatternValidatorInternal
    { 
        /// <summary>
        /// Each subclass must supply this check. It receives only the entity, so any gating by the
        /// context happens in Validate.
        /// </summary>
        public abstract IEnumerable<ValidationResult> ValidateSunToSatPattern(CompanyQDPatternEntity entity);

        public virtual IEnumerable<ValidationResult> AdditionalValidation(CompanyQDPatternEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(CompanyQDPatternEntity entity, IEntityValidationContext validationContext)
        {
            var validationResults = new List<ValidationResult>();

            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            // When the context excludes SunToSatPattern, the pattern check is skipped entirely. A
            // null context throws here, because ShouldValidate is called on it directly.
            if (validationContext.ShouldValidate(CompanyQDPatternEntity.PropertyNames.SunToSatPattern))
            {
                validationResults.AddRange(ValidateSunToSatPattern(entity));
            }
            
            return validationResults;
        }
    }
}
