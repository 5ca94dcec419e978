/*
 * Concrete tax parameter validator with no checks beyond its base.
 */
namespace SDK.DomainServices
{
    public class TaxParameterValidator : TaxParameterValidatorInternal
    {
    }
}
