/*
 * Concrete payments transaction validator; inherits the base behaviour unchanged.
 */
namespace SDK.DomainServices
{
    public class PaymentsTransactionValidator : PaymentsTransactionValidatorInternal
    {
    }
}
