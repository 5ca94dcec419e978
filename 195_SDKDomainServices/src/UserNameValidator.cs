using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Specifications;
using SDK.DomainServices.EntityBuilders;
using SDK.DomainServices.Specifications.RepoSpecs;

namespace SDK.DomainServices
{
    /// <summary>
    /// A business logic validator for UserNameEntity business entity.
    /// </summary>
    public class UserNameValidator : UserNameValidatorInternal
    {
    }
}
