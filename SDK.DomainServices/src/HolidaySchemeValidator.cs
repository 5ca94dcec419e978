/*
 * Supplies the seven field checks that HolidaySchemeValidatorInternal.Validate calls for a holiday
 * scheme, each cross-checking one setting against the scheme type, the entitlement accrual or the
 * fund accrual. Every check is an iterator yielding at most one ValidationResult with code -1, and
 * none reads another's output, so they can run in any order or be skipped by the context.
 */
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;


namespace SDK.DomainServices
{
	public class HolidaySchemeValidator : HolidaySchemeValidatorInternal
	{
		/// <summary>
		/// Only calculated entitlement schemes are constrained: for example EntitlementCalculated
		/// with Monthly accrual yields an error, while any other scheme type passes whatever its
		/// accrual.
		/// </summary>
		public override IEnumerable<ValidationResult> ValidateEntitlementAccrual(HolidaySchemeEntity entity)
		{
			if (entity.SchemeType == SchemeType.EntitlementCalculated && entity.EntitlementAccrual != AccrualMethod.Hourly)
			{
				yield return new ValidationResult(-1, 
					"Accrual method must be hourly for a calculated entitlement holiday scheme.",
					new []{ "AccrualMethod"});
			}
		}
		/// <summary>
		/// Nested test: IncludeStartingPeriod set to true fails unless accrual is Monthly, and any
		/// value other than true never fails; the member reported is IncludeStartPrdFlag.
		/// </summary>
		public override IEnumerable<ValidationResult> ValidateIncludeStartingPeriod(HolidaySchemeEntity entity)
		{
			if (entity.EntitlementAccrual != AccrualMethod.Monthly)
			{ 
				if (entity.IncludeStartingPeriod == true)
				{
					yield return new ValidationResult(-1,
						"Starting Period may only be included if accrual method is monthly.",
						new string[] { "IncludeStartPrdFlag" });
				}
			}
		}
		public override IEnumerable<ValidationResult> ValidateIncludeCurrentPeriod(HolidaySchemeEntity entity)
		{
			if (entity.EntitlementAccrual != AccrualMethod.Monthly)
			{
				if (entity.IncludeCurrentPeriod == true)
				{
					yield return new ValidationResult(-1,
						"Current Period may only be included if accrual method is monthly.",
						new string[] { "IncludeCurrentPrdFlag" });
				}
			}
		}
		/// <summary>
		/// A positive DefaultValue is rejected when fund accrual is None; zero or negative values
		/// pass, so None with 0 is accepted.
		/// </summary>
		public override IEnumerable<ValidationResult> ValidateDefaultValue(HolidaySchemeEntity entity)
		{
			if (entity.HolidayFundAccrual == AccrueMethod.None && entity.DefaultValue > 0)
			{
				{ 
					yield return new ValidationResult(-1,
					"Default value for fund accrual may only be set if an accrual method is set for the fund.",
					new string[] { "DefaultValue" });
				}
			}
		}
		public override IEnumerable<ValidationResult> ValidateEntitlementPeriod(HolidaySchemeEntity entity)
		{
			if (entity.SchemeType != SchemeType.Entitlement && entity.EntitlementPeriod == EntitlementPeriod.Hours)
			{
				{
					yield return new ValidationResult(-1,
						"An entitlement period of hours may only be selected for specified entitlement holiday schemes.",
						new string[] { "EntitlementPeriod" });
				}
			}
		}
		/// <summary>
		/// OneDay is the only PriorToType accepted outside calculated entitlement schemes.
		/// </summary>
		public override IEnumerable<ValidationResult> ValidatePriorToType(HolidaySchemeEntity entity)
		{
			if (entity.SchemeType != SchemeType.EntitlementCalculated && entity.PriorToType != WeeksPriorTo.OneDay)
			{
				{
					yield return new ValidationResult(-1,
						"Prior to type may only be set for a calculated entitlement holiday scheme.",
						new string[] { "PriorToType" });
				}
			}
		}
		public override IEnumerable<ValidationResult> ValidateAverageWeeks(HolidaySchemeEntity entity)
		{
			if (entity.SchemeType != SchemeType.EntitlementCalculated)
			{
				if (entity.AverageWeeks.HasValue)
				{
					// For schemes that are not calculated, AverageWeeks may be empty or exactly
					// 12; any other value, such as 8, yields an error.
					if (entity.AverageWeeks != 12)
					{
						yield return new ValidationResult(-1,
						"Average weeks may only be set for a calculated entitlement holiday scheme.",
						new string[] { "AverageWeeks" });
					}
				}
			}
		}
	}
}
