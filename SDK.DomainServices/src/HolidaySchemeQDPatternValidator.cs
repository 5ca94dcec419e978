/*
 * Passes the Sunday-to-Saturday pattern to ValidationHelper and, when the helper rejects it,
 * yields one error keyed "SundayToSaturdayPattern". The message is the resource text with that
 * name formatted in.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class HolidaySchemeQDPatternValidator : HolidaySchemeQDPatternValidatorInternal
    {
        public override IEnumerable<ValidationResult> ValidateSundayToSaturdayPattern(HolidaySchemeQDPatternEntity entity)
        {
            if(!ValidationHelper.IsValidSunToSatPattern(entity.SundayToSaturdayPattern))
                yield return
                    new ValidationResult(ValidationSeverity.Error,
                        string.Format(Properties.Resources.InvalidWeekPattern, "SundayToSaturdayPattern"),
                        new[] {"SundayToSaturdayPattern"});
        }
    }
}
