/*
 * Checks the end of tax year carried on a statutory funding entity's identifier: a missing or
 * wrongly typed UID gives one error, otherwise the date must pass
 * ValidationHelper.IsValidTaxYearEndDate.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Properties;

namespace SDK.DomainServices
{
    public class StatutoryFundingValidator : StatutoryFundingValidatorInternal
    {
        public override IEnumerable<ValidationResult> ValidateEndOfTaxYear(StatutoryFundingEntity entity)
        {
            // The as cast yields null both for a null UID and for one of another type, so both
            // cases report that UID cannot be null.
            StatutoryFundingIdentifier id = entity.UID as StatutoryFundingIdentifier;
            if (id == null)
            {
                yield return new ValidationResult(ValidationSeverities.CriticalError, "UID cannot be null", new[] { nameof(entity.UID) });
            }
            else if (!ValidationHelper.IsValidTaxYearEndDate(id.EndOfTaxYear))
            {
                // The message names EndOfTaxYear, the identifier property that is tested.
                yield return new ValidationResult(ValidationSeverities.CriticalError, string.Format(Resources.InvalidTaxYearEndDate, nameof(StatutoryFundingIdentifier.EndOfTaxYear)), new[] { nameof(StatutoryFundingIdentifier.EndOfTaxYear) });
            }
        }
    }
}
