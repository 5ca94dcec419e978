/*
 * Concrete postgraduate loan rates validator; inherits behaviour unchanged from its base.
 */
namespace SDK.DomainServices
{
    public class PostgraduateLoanRatesValidator : PostgraduateLoanRatesValidatorInternal
    {
    }
}
