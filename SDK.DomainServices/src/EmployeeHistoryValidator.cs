/*
 * Checks the NI number with ValidationHelper.IsValidNINumber and yields one result against
 * NINumber when it fails. ValidateDateDirshipBegan yields nothing, so that check adds no result
 * even when the context selects it.
 */
namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;

	using System.Collections.Generic;
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public class EmployeeHistoryValidator : EmployeeHistoryValidatorInternal
    {
		public override IEnumerable<ValidationResult> ValidateNINumber(EmployeeHistoryEntity entity)
		{
			if (!ValidationHelper.IsValidNINumber(entity.NINumber))
			{
				yield return new ValidationResult(-1, String.Format(Resources.InvalidNINumber, "NINumber"), new[] { "NINumber" });
			}
		}

		public override IEnumerable<ValidationResult> ValidateDateDirshipBegan(EmployeeHistoryEntity entity)
		{
			yield break;
		}
    }
}
