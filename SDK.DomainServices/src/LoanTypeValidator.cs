/*
 * Adds no rules, so validation relies only on AdditionalValidation.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class LoanTypeValidator : LoanTypeValidatorInternal
	{
	}
}
