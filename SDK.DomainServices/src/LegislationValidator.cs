/*
 * As shown, ValidateEndOfTaxYear accepts every entity, so the EndOfTaxYear check never adds a
 * result.
 */
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;

namespace SDK.DomainServices
{
	public class LegislationValidator : LegislationValidatorInternal
	{
		public override IEnumerable<ValidationResult> ValidateEndOfTaxYear(LegislationEntity entity)
		{
			yield break;
		}
	}
}
