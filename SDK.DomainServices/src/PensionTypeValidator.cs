/*
 * Concrete pension type validator; adds nothing to its base.
 */
namespace SDK.DomainServices
{
    public class PensionTypeValidator : PensionTypeValidatorInternal
    {
    }
}
