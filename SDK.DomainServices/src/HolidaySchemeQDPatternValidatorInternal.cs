/*
 * Abstract base for holiday scheme QD pattern validation with a single abstract field check.
 * Validate gathers AdditionalValidation results first and then adds the pattern check's results.
 * It returns everything as one List.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class HolidaySchemeQDPatternValidatorInternal
    {
        public abstract IEnumerable<ValidationResult> ValidateSundayToSaturdayPattern(HolidaySchemeQDPatternEntity entity);

        public virtual IEnumerable<ValidationResult> AdditionalValidation(HolidaySchemeQDPatternEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(HolidaySchemeQDPatternEntity entity, IEntityValidationContext validationContext)
        {
            var toReturn = new List<ValidationResult>();
            toReturn.AddRange(AdditionalValidation(entity, validationContext));

            // The pattern rule runs only when the context enables "SundayToSaturdayPattern";
            // otherwise only the hook's results are returned.
            if (validationContext.ShouldValidate("SundayToSaturdayPattern"))
                toReturn.AddRange(ValidateSundayToSaturdayPattern(entity));

            return toReturn;
        }
    }
}
