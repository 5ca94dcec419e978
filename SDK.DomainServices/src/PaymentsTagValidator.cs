/*
 * Concrete payments tag validator; relies entirely on inherited behaviour.
 */
namespace SDK.DomainServices
{
    public class PaymentsTagValidator : PaymentsTagValidatorInternal
    {
    }
}
