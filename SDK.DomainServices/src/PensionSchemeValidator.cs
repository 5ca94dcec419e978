/*
 * Supplies the three field checks for a pension scheme: the SCON reference must match the pension
 * type and be well formed, and the provider sort code and bank account number must pass the shared
 * ValidationHelper checks. Each check yields at most one CriticalError naming the field it
 * concerns.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Properties;

namespace SDK.DomainServices
{
    public class PensionSchemeValidator : PensionSchemeValidatorInternal
    {
        public override IEnumerable<ValidationResult> ValidateSCONReference(PensionSchemeEntity entity)
        {
            // Example: PensionType RIAS with an empty SCONReference yields SCONNotSet and stops;
            // an empty SCON with any other type falls through and yields nothing, since both later
            // branches need a non-empty value.
            if (string.IsNullOrEmpty(entity.SCONReference))
            {
                if (entity.PensionType == PensionTypes.PartnershipPension ||
                    entity.PensionType == PensionTypes.RIAS ||
                    entity.PensionType == PensionTypes.NonRIAS ||
                    entity.PensionType == PensionTypes.GroupPersonalPension)
                {
                    yield return new ValidationResult(ValidationSeverities.CriticalError, Resources.SCONNotSet, new[] { nameof(entity.SCONReference) });
                    yield break;
                }
            }

            // A SCON set on a type outside the four listed and NotSpecified is rejected as SCONSet
            // without a format check; otherwise a non-empty SCON must pass IsValidSCON.
            if (!string.IsNullOrEmpty(entity.SCONReference) &&
                entity.PensionType != PensionTypes.PartnershipPension &&
                entity.PensionType != PensionTypes.RIAS &&
                entity.PensionType != PensionTypes.NonRIAS &&
                entity.PensionType != PensionTypes.GroupPersonalPension &&
                entity.PensionType != PensionTypes.NotSpecified)
            {
                yield return new ValidationResult(ValidationSeverities.CriticalError, Resources.SCONSet, new[] { nameof(entity.SCONReference) });
            }
            else if (!string.IsNullOrEmpty(entity.SCONReference) && !ValidationHelper.IsValidSCON(entity.SCONReference))
            {
                yield return new ValidationResult(ValidationSeverities.CriticalError, string.Format(Resources.InvalidSCON, entity.SCONReference), new[] { nameof(entity.SCONReference) });
            }
        }

        public override IEnumerable<ValidationResult> ValidateProviderSortCode(PensionSchemeEntity entity)
        {
            if (!ValidationHelper.IsValidSortCode(entity.ProviderSortCode))
            {
                // The message template receives the property name, whereas the SCON format error
                // above receives the rejected value itself.
                yield return new ValidationResult(ValidationSeverities.CriticalError, string.Format(Resources.InvalidSortCode, nameof(entity.ProviderSortCode)), new[] { nameof(entity.ProviderSortCode) });
            }
        }

        public override IEnumerable<ValidationResult> ValidateProviderBankAccountNumber(PensionSchemeEntity entity)
        {
            if (!ValidationHelper.IsValidBankAccount(entity.ProviderBankAccountNumber))
            {
                yield return new ValidationResult(ValidationSeverities.CriticalError, string.Format(Resources.InvalidBankAccount, nameof(entity.ProviderBankAccountNumber)), new[] { nameof(entity.ProviderBankAccountNumber) });
            }
        }
    }
}
