/*
 * Implements the four abstract field rules for CompanyEntity: ECON, CsaRef, TaxDistrict and
 * TaxReference. Each is tested with a ValidationHelper predicate, and a failing field yields
 * exactly one result naming that property.
 */
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class CompanyValidator : CompanyValidatorInternal
    {
        public override IEnumerable<ValidationResult> ValidateECON(CompanyEntity entity)
        {
            // A null or empty ECON counts as valid and never reaches the helper. Only a non-empty
            // value that fails is reported, and the message includes the offending value.
            if (!string.IsNullOrEmpty(entity.ECON) && !ValidationHelper.IsValidECON(entity.ECON))
            {
                yield return new ValidationResult(
                    -1,
                    string.Format(SDK.DomainServices.Properties.Resources.InvalidECON, entity.ECON),
                    new[] { CompanyEntity.PropertyNames.ECON });
            }
        }

        public override IEnumerable<ValidationResult> ValidateCsaRef(CompanyEntity entity)
        {
            // Unlike ECON, CsaRef has no emptiness guard, so a null or empty value is passed to
            // the helper and the helper's verdict decides.
            if (!ValidationHelper.IsValidCSARef(entity.CsaRef))
            {
                yield return new ValidationResult(
                    -1,
                    string.Format(SDK.DomainServices.Properties.Resources.InvalidCsaRef, "CsaReference"),
                    new[] { CompanyEntity.PropertyNames.CsaRef });
            }
        }

        public override IEnumerable<ValidationResult> ValidateTaxDistrict(CompanyEntity entity)
        {
            // Code 5054 is raised whenever IsNumeric rejects TaxDistrict. The message is formatted
            // with the property name, not the value.
            if (!ValidationHelper.IsNumeric(entity.TaxDistrict))
            {
                yield return new ValidationResult(5054, string.Format(SDK.DomainServices.Properties.Resources.InvalidTaxDistrict, CompanyEntity.PropertyNames.TaxDistrict), new[] { CompanyEntity.PropertyNames.TaxDistrict });
            }
        }

        public override IEnumerable<ValidationResult> ValidateTaxReference(CompanyEntity entity)
        {
            // Code 5055 follows the same pattern for TaxReference, but tests IsAlphaNumeric.
            if (!ValidationHelper.IsAlphaNumeric(entity.TaxReference))
            {
                yield return new ValidationResult(5055, string.Format(SDK.DomainServices.Properties.Resources.InvalidTaxRef, CompanyEntity.PropertyNames.TaxReference), new[] { CompanyEntity.PropertyNames.TaxReference });
            }
        }
    }
}
