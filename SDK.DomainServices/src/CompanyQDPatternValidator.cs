/*
 * Supplies the single abstract pattern rule for CompanyQDPatternEntity. When ValidationHelper
 * rejects SunToSatPattern, it yields exactly one result with code 5063, attached to the
 * SunToSatPattern property.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class CompanyQDPatternValidator : CompanyQDPatternValidatorInternal
    {
        public override IEnumerable<ValidationResult> ValidateSunToSatPattern(CompanyQDPatternEntity entity)
        {
            if (!ValidationHelper.IsValidSunToSatPattern(entity.SunToSatPattern))
            {
                yield return new ValidationResult(5063, string.Format(SDK.DomainServices.Properties.Resources.InvalidWeekPattern, "SundayToSaturdayPattern"), new[] { CompanyQDPatternEntity.PropertyNames.SunToSatPattern });
            }
        }
    }
}
