/*
 * Authenticates a basic login by checking the user name, password and company, and building a
 * token with an installation path. It then looks up the user and copies their identity and access
 * rights onto that token. Each step casts the login to IBasicLogin, so any other login type fails
 * with an InvalidCastException.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Security;
using System.IO;
using System.Reflection;
using System.Security;

namespace SDK.AppServices.Security
{
    public class BasicAuthentication : BaseAuthentication
    {
        public BasicAuthentication(IRepositoryManager manager, IMappingContainerAssembly mapperAssembly) : base(manager, mapperAssembly)
        {
        }

        protected override void ValidateCredentials(ILogin loginDetails)
        {
            var basicLogin = (IBasicLogin)loginDetails;

            // An empty user name is rejected, but an empty password passes; only a null password
            // is refused.
            if (string.IsNullOrEmpty(basicLogin.UserName))
                throw new SecurityException("You must provide a valid user name");

            if (basicLogin.Password == null)
                throw new SecurityException("You must provide a valid password");

            var company = basicLogin.Company;

            if (company == null)
                throw new SecurityException("You must provide a company");

            // Reads the database path only for its side effect, so any exception from that getter
            // stops validation.
            _ = company.DatabasePath;
        }

        protected override void CreateToken(ILogin loginDetails)
        {
            var basicLogin = (IBasicLogin)loginDetails;

            // Falls back to the folder of the executing assembly when no path is supplied.
            var installationPath = basicLogin.MdwPath ?? Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            Token = new Token(basicLogin)
            {
                InstallationPath = installationPath,
            };
        }

        protected override void IsUserAuthenticated(ILogin loginDetails)
        {
            var basicLogin = (IBasicLogin)loginDetails;

            System.Func<UserName> predicate = () => DomainService.FindUser(basicLogin);

            var user = Query(predicate);

            // A user that is not found fails authentication. Otherwise the token gains the user's
            // reference, UUID, clearance and access flags for each period.
            if (user == null)
                throw new SecurityException("Your API user id could not be found.");

            Token.UserId = user.TypedUID.Reference;
            Token.UserUUID = user.UUID;
            Token.AccessLevel = user.SecurityClearance;
            Token.AccessLowerLevels = user.AccessLower;
            Token.AccessWeekly = user.AccessWeekly;
            Token.AccessFortnightly = user.AccessFort;
            Token.AccessFourWeekly = user.AccessFour;
            Token.AccessMonthly = user.AccessMonthly;
            Token.AccessAnnually = user.AccessAnnually;
        }
    }
}
