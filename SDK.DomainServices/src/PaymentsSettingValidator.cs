/*
 * Concrete validator that defines no payments setting rules of its own.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class PaymentsSettingValidator : PaymentsSettingValidatorInternal
	{
	}
}
