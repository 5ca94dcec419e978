using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// A business logic validator for UserNameEntity business entity.
    /// </summary>
    public class UserNameValidator : UserNameValidatorInternal
    {
    }
}
