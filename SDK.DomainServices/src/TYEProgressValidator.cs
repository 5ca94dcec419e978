/*
 * Concrete TYE progress validator adding nothing to its base.
 */
namespace SDK.DomainServices
{
    public class TYEProgressValidator : TYEProgressValidatorInternal
    {
    }
}
