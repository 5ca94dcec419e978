/*
 * Checks whether the current token's user may use an app service class or method, based on an
 * AuthorisationRequiredAttribute that carries access rights. Class checks need any one of the
 * listed rights and throw on refusal. Method checks need all of them and return false instead.
 * Both store the given token in the inherited Token before querying the domain service, and only
 * the first matching attribute is considered.
 */
using SDK.API.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq;
using System.Reflection;
using System.Security;

namespace SDK.AppServices.Security
{
    public class BasicAuthorisation : BaseSecurityOperations, IAuthorisation
    {
        public BasicAuthorisation(IRepositoryManager manager, IMappingContainerAssembly mapperAssembly) : base(manager, mapperAssembly)
        {
        }

        public void CheckClassAuthorisation<T>(IToken token) where T : IAuthorisable
        {
            CheckClassAuthorisation(typeof(T), token);
        }

        public void CheckClassAuthorisation(Type t, IToken token)
        {
            var typeInterfaces = t.GetInterfaces();

            // Types that are not IAuthorisable skip the check entirely, as do types without the
            // attribute.
            if (!typeInterfaces.Contains(typeof(IAuthorisable)))
                return;

            Token = token;

            var attribs = t.GetCustomAttributes(true)
                .OfType<AuthorisationRequiredAttribute>()
                .ToList();

            if (attribs.Any() && !HasUserClassAccess(attribs.First()))
                throw new SecurityException("Not authorised to access this AppService.");
        }

        public bool CheckMethodAuthorisation(IToken token, MethodInfo methodInfo, object[] attributes)
        {
            // Methods declared directly on an app service, or on a type nested in one, are
            // checked; any other method is allowed.
            if (!IsAppService(methodInfo.DeclaringType))
            {
                if (methodInfo.DeclaringType == null || !IsAppService(methodInfo.DeclaringType.DeclaringType))
                {
                    return true;
                }
            }

            Token = token;

            var attribs = attributes
                .OfType<AuthorisationRequiredAttribute>()
                .ToList();

            if (attribs.Any() && !HasUserMethodAccess(attribs.First()))
                return false;

            return true;
        }

        private bool IsAppService(Type type)
        {
            if (type == null)
                return false;

            var typeInterfaces = type.GetInterfaces();

            return typeInterfaces.Contains(typeof(IAppService));
        }

        private bool HasUserClassAccess(AuthorisationRequiredAttribute attrib)
        {
            // A null token means the user has not logged on, so this throws rather than reporting
            // no access.
            if (Token == null)
                throw new SecurityException("You are not logged on. You must Connect with user credentials.");

            // Any one of the attribute's rights is enough here, unlike the method check, which
            // needs them all.
            System.Func<bool> predicate = () => DomainService.HasUserOneOrMoreAccessRights(attrib.AccessRights);

            return Query(predicate);
        }

        private bool HasUserMethodAccess(AuthorisationRequiredAttribute attrib)
        {
            if (Token == null)
                throw new SecurityException("You are not logged on. You must Connect with user credentials.");

            System.Func<bool> predicate = () => DomainService.HasUserAllAccessRights(attrib.AccessRights);

            return Query(predicate);
        }
    }
}
