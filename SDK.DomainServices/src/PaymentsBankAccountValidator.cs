/*
 * No bank account rules are added to the inherited hook.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class PaymentsBankAccountValidator : PaymentsBankAccountValidatorInternal
	{
	}
}
