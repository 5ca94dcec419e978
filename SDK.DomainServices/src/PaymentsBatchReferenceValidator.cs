/*
 * Concrete validator adding no batch reference rules of its own.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class PaymentsBatchReferenceValidator : PaymentsBatchReferenceValidatorInternal
	{
	}
}
