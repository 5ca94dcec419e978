/*
 * Supplies the two checks for an employee holiday pattern. ValidatePriorityOrder yields nothing,
 * while ValidateSundayToSaturdayPattern passes the pattern to
 * ValidationHelper.IsValidSunToSatPattern and yields one result against that member when it fails.
 */
namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;

	using System.Collections.Generic;
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public class EmployeeHolidayPatternValidator : EmployeeHolidayPatternValidatorInternal
    {
		public override IEnumerable<ValidationResult> ValidatePriorityOrder(EmployeeHolidayPatternEntity entity)
		{
			yield break;
		}

		public override IEnumerable<ValidationResult> ValidateSundayToSaturdayPattern(EmployeeHolidayPatternEntity entity)
		{
			if (!ValidationHelper.IsValidSunToSatPattern(entity.SundayToSaturdayPattern))
			{
				yield return new ValidationResult(-1, String.Format(Resources.InvalidWeekPattern, "SundayToSaturdayPattern"), new[] { "SundayToSaturdayPattern" });
			}
		}
    }
}
