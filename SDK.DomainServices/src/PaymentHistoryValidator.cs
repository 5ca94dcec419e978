/*
 * ValidateProcessDate yields no result for any entity, so the ProcessDate check never adds to
 * Validate's list.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace SDK.DomainServices
{
	public class PaymentHistoryValidator : PaymentHistoryValidatorInternal
	{
		public override IEnumerable<ValidationResult> ValidateProcessDate(PaymentHistoryEntity entity)
		{
			bool validDate = entity.ProcessDate != DateTime.MinValue; 
			yield break;
		}
	}
}
