/*
 * Concrete tax band validator that inherits all behaviour unchanged.
 */
namespace SDK.DomainServices
{
    public class TaxBandValidator : TaxBandValidatorInternal
    {
    }
}
