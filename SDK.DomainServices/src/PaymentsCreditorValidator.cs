/*
 * Adds no creditor rules beyond the inherited hook.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class PaymentsCreditorValidator : PaymentsCreditorValidatorInternal
	{
	}
}
