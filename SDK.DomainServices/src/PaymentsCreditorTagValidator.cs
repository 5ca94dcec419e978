/*
 * Inherits everything; creditor tags get no extra rules here.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class PaymentsCreditorTagValidator : PaymentsCreditorTagValidatorInternal
	{
	}
}
