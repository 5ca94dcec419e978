/*
 * Concrete payments transaction tag validator with no extra rules of its own.
 */
namespace SDK.DomainServices
{
    public class PaymentsTransactionTagValidator : PaymentsTransactionTagValidatorInternal
    {
    }
}
