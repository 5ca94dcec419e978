/*
 * Concrete payment type validator with no checks beyond its base.
 */
namespace SDK.DomainServices
{
    public class PaymentTypeValidator : PaymentTypeValidatorInternal
    {
    }
}
