/*
 * Concrete SSP band validator that adds no checks to its base.
 */
namespace SDK.DomainServices
{
    public class SSPBandValidator : SSPBandValidatorInternal
    {
    }
}
