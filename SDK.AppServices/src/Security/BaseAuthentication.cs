/*
 * Fixes the authentication sequence for subclasses. Credentials are validated, then a token is
 * created, then the user is checked, and the inherited Token is returned.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Security;

namespace SDK.AppServices.Security
{
    public abstract class BaseAuthentication : BaseSecurityOperations, IAuthentication
    {
        protected BaseAuthentication(IRepositoryManager manager, IMappingContainerAssembly mapperAssembly)
            : base(manager, mapperAssembly)
        {
        }

        public IToken AuthenticateUser(ILogin loginDetails)
        {
            ValidateCredentials(loginDetails);

            CreateToken(loginDetails);

            // Runs after CreateToken because implementations may write user details into the token
            // that was just created.
            IsUserAuthenticated(loginDetails);

            return Token;
        }

        protected abstract void ValidateCredentials(ILogin loginDetails);

        protected abstract void IsUserAuthenticated(ILogin loginDetails);

        protected abstract void CreateToken(ILogin loginDetails);
    }
}
