/*
 * Supplies the five checks that the base Validate runs for cumulative employee entities: an
 * end-of-tax-year check keyed on the UID and four director NI category checks. Each category check
 * runs only when its nullable value is set, so an unset category passes, and a set value failing
 * ValidationHelper.IsValidNICat yields one result.
 */
namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;

	using System.Collections.Generic;
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public class EmployeeCumulativeValidator : EmployeeCumulativeValidatorInternal
    {
		/// <summary>
		/// A UID that is null or not an EmployeeCumulativeIdentifier yields one UID result and
		/// stops before the date test.
		/// </summary>
		public override IEnumerable<ValidationResult> ValidateEndOfTaxYear(EmployeeCumulativeEntity entity)
		{
			var uid = entity.UID as EmployeeCumulativeIdentifier;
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

		/// <summary>
		/// The message is formatted with one field label while the result names the short member
		/// DirNICatPrv1; callers matching results by member must use the short form, and the same
		/// pairing holds for the other category checks.
		/// </summary>
		public override IEnumerable<ValidationResult> ValidateDirectorNICPrevious1(EmployeeCumulativeEntity entity)
		{
			if (entity.DirectorNICPrevious1.HasValue)
			{
				if (!ValidationHelper.IsValidNICat(entity.DirectorNICPrevious1.Value))
				{
					yield return new ValidationResult(-1, String.Format(Resources.InvalidNICategory, "DirectorsPreviousNICategory1"), new[] { "DirNICatPrv1" });
				}
			}
		}

		public override IEnumerable<ValidationResult> ValidateDirectorNICPrevious2(EmployeeCumulativeEntity entity)
		{
			if (entity.DirectorNICPrevious2.HasValue)
			{
				if (!ValidationHelper.IsValidNICat(entity.DirectorNICPrevious2.Value))
				{
					yield return new ValidationResult(-1, String.Format(Resources.InvalidNICategory, "DirectorsPreviousNICategory2"), new[] { "DirNICatPrv2" });
				}
			}
		}

		public override IEnumerable<ValidationResult> ValidateDirectorNICPrevious3(EmployeeCumulativeEntity entity)
		{
			if (entity.DirectorNICPrevious3.HasValue)
			{
				if (!ValidationHelper.IsValidNICat(entity.DirectorNICPrevious3.Value))
				{
					yield return new ValidationResult(-1, String.Format(Resources.InvalidNICategory, "DirectorsPreviousNICategory3"), new[] { "DirNICatPrv3" });
				}
			}
		}
		
		/// <summary>
		/// Same rule for the current category, reported against DirNICatCurrent.
		/// </summary>
		public override IEnumerable<ValidationResult> ValidateDirectorsCurrentNICategory(EmployeeCumulativeEntity entity)
		{
			if (entity.DirectorsCurrentNICategory.HasValue)
			{
				if (!ValidationHelper.IsValidNICat(entity.DirectorsCurrentNICategory.Value))
				{
					yield return new ValidationResult(-1, String.Format(Resources.InvalidNICategory, "DirectorsCurrentNICategory"), new[] { "DirNICatCurrent" });
				}
			}
		}
    }
}
