/*
 * ValidateProcessDate yields no result for any entity, with or without a ProcessDate, so the
 * ProcessDate check never adds to Validate's list.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace SDK.DomainServices
{
	public class LoanHistoryValidator : LoanHistoryValidatorInternal
	{
		public override IEnumerable<ValidationResult> ValidateProcessDate(LoanHistoryEntity entity)
		{
			if (entity.ProcessDate.HasValue)
			{ 
			bool validDate = entity.ProcessDate.Value != DateTime.MinValue;

			yield break;
			}
		}
	}
}
