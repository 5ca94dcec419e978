/*
 * Adds no mail item rules beyond the inherited AdditionalValidation hook.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class MailItemValidator : MailItemValidatorInternal
	{
	}
}
