/*
 * Validates an additional-holiday entity through the overridable AdditionalValidation hook alone.
 * AdditionalHolidayValidator overrides nothing, so validation returns an empty list.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class AdditionalHolidayValidator : AdditionalHolidayValidatorInternal
    {

    }

    public abstract class AdditionalHolidayValidatorInternal
    {
        /// <summary>
        /// Subclasses add rules here; the base version yields no results at all.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(AdditionalHolidayEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }
        public IEnumerable<ValidationResult> Validate(AdditionalHolidayEntity entity, IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
