/*
 * Concrete PDX pension scheme validator; adds nothing to the inherited checks.
 */
namespace SDK.DomainServices
{
    public class PDXPensionSchemeValidator : PDXPensionSchemeValidatorInternal
    {
    }
}
