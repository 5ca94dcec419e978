/*
 * Checks that a disciplinary record ends after it starts. Only when both EffectiveFrom and EndDate
 * are set does an EndDate on or before EffectiveFrom yield one result, so equal dates fail and a
 * missing date passes.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;

	using System.Collections.Generic;
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public class EmployeeDisciplinaryValidator : EmployeeDisciplinaryValidatorInternal
    {
		public override IEnumerable<ValidationResult> ValidateEndDate(EmployeeDisciplinaryEntity entity)
		{
			if (entity.EffectiveFrom != null)
			{
				if (entity.EndDate != null)
				{
					if ((entity.EndDate <= entity.EffectiveFrom))
					{
						yield return new ValidationResult(-1, "EndDate must be after EffectiveFrom date.", new[] { "EmployeeDisciplinary" });
					}
				}
			}
		}
    }
}
