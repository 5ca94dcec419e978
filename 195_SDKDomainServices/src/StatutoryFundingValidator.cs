using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Properties;

namespace SDK.DomainServices
{
    /// <summary>
    /// Checks the tax year end date carried on the statutory funding identifier.
    /// </summary>
    public class StatutoryFundingValidator : StatutoryFundingValidatorInternal
    {
        public override IEnumerable<ValidationResult> ValidateEndOfTaxYear(StatutoryFundingEntity entity)
        {
            // The date is read from the identifier, so a UID of any other type is treated as null.
            StatutoryFundingIdentifier id = entity.UID as StatutoryFundingIdentifier;
            if (id == null)
            {
                yield return new ValidationResult(ValidationSeverities.CriticalError, "UID cannot be null", new[] { nameof(entity.UID) });
            }
            else if (!ValidationHelper.IsValidTaxYearEndDate(id.EndOfTaxYear))
            {
                // The message names the entity's EndOfTaxYear property, but the value tested is
                // the one on the identifier.
                yield return new ValidationResult(ValidationSeverities.CriticalError, string.Format(Resources.InvalidTaxYearEndDate, nameof(entity.EndOfTaxYear)), new[] { nameof(entity.EndOfTaxYear) });
            }
        }
    }
}
