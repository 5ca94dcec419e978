using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Properties;

namespace SDK.DomainServices
{
	/// <summary>
	/// An NI rate row belongs to the tax year ending at EndOfTaxYear and takes effect from the
	/// ValidFrom date in its identifier, which must fall inside that tax year.
	/// </summary>
	public partial class NatInsRateValidator : NatInsRateValidatorInternal
	{
		public override IEnumerable<ValidationResult> ValidateEndOfTaxYear(NatInsRateEntity entity)
		{
			if (!ValidationHelper.IsValidTaxYearEndDate(entity.EndOfTaxYear))
			{
				yield return new ValidationResult(-1, String.Format(Resources.InvalidTaxYearEndDate, "EndOfTaxYear"), new[] { "EndOfTaxYear" });
			}
		}

		public override IEnumerable<ValidationResult> ValidateValidFrom(NatInsRateEntity entity)
		{
			var uid = entity.UID as NatInsRateIdentifier;
			if (uid == null)
			{
				yield return new ValidationResult(-1, "UID cannot be null", new[] { "UID" });
				yield break;
			}
			if (ValidationHelper.CalculateTaxYearEndDate(uid.ValidFrom) != entity.EndOfTaxYear.Date)
			{
				yield return new ValidationResult(-1, "The Valid From date must be in the Tax Year.", new[] { "ValidFrom" });
			}
		}
	}
}
