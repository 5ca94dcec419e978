/*
 * Supplies the end-of-tax-year check for year-to-date deduction entities. A UID that is null or
 * not an EmployeeDeductionYTDIdentifier yields one UID result and stops; otherwise a date failing
 * ValidationHelper.IsValidTaxYearEndDate yields one formatted result.
 */
namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;

	using System.Collections.Generic;
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public class EmployeeDeductionYTDValidator : EmployeeDeductionYTDValidatorInternal
    {
		public override IEnumerable<ValidationResult> ValidateEndOfTaxYear(EmployeeDeductionYTDEntity entity)
		{
			var uid = entity.UID as EmployeeDeductionYTDIdentifier;
			if (uid == null)
			{
				yield return new ValidationResult(-1, "UID cannot be null", new[] { "UID" });
				yield break;
			}
			if (!ValidationHelper.IsValidTaxYearEndDate(uid.EndOfTaxYear))
			{
				yield return new ValidationResult(-1, String.Format(Resources.InvalidTaxYearEndDate, "EndOfTaxYear"), new[] { "EndOfTaxYear" });
			}
		}
    }
}
