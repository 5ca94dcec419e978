/*
 * Builds query specifications over lock activities, access right records and user names. Each With
 * method adds one condition through AndExpression, passing a label and the compared value. It then
 * returns the same instance, so conditions chain into a single conjunction. SecurityService
 * creates a fresh specification for every query, so conditions never carry over between calls.
 */
using System;
using SDK.CrossCutting;
using System.Linq.Expressions;
using LinqSpecs;

namespace SDK.DomainServices.Security
{
    public class LockSpecification : CompositeSpecification<ActivityEntity>
    {
        /// <summary>
        /// Combines the reference and type conditions. When no type is given, only employee
        /// pessimistic locks are matched.
        /// </summary>
        public LockSpecification WithEmployeeLockType(int employeeReference, LockType lockType = LockType.EmployeePessimistic) 
        {
            return WithEmployeeReference((employeeReference)).WithLockType(lockType);
        }

        public LockSpecification WithEmployeeReference(int employeeReference)
        {
            AndExpression(m => ((ActivityIdentifier)m.UID).Reference == employeeReference, "WithEmployeeReference", employeeReference);
            return this;
        }

        public LockSpecification WithLockType(LockType lockType)
        {
            AndExpression(m => ((ActivityIdentifier)m.UID).ActivityType == lockType, "WithLockType", lockType);
            return this;
        }
    }

    public class UserAccessRightsSpecification : CompositeSpecification<AccessRightEntity>
    {
        public UserAccessRightsSpecification WithUserInfo(IToken token)
        {
            // The token's UserId is cast to Int16 inside the expression to match the identifier's
            // UserReference field.
            AndExpression(m => ((AccessRightIdentifier)m.UID).UserReference == (Int16)token.UserId, "WithUserInfo", token.UserId);
            return this;
        }
    }

    public class UserNameSpecification : CompositeSpecification<UserNameEntity>
    {
        public UserNameSpecification WithLoginDetails(ILogin login)
        {
            // The login is expected to be an IBasicLogin. Any other type leaves basic null, and
            // reading UserName then throws NullReferenceException.
            IBasicLogin basic = login as IBasicLogin;
            WithUserName(basic.UserName);
            // A null or empty supplied password matches only stored passwords that are null or
            // empty. Otherwise an exact match is required.
            if(!string.IsNullOrEmpty(basic.Password))
                WithPassword(basic.Password);
            else
                AndExpression(m => m.Password == null || m.Password == "", "WithPassword", string.Empty);
            return this;
        }

        public UserNameSpecification WithUserName(string userName)
        {
            AndExpression(m => m.Name == userName, "WithUserName", userName);
            return this;
        }

        public UserNameSpecification WithPassword(string password)
        {
            AndExpression(m => m.Password == password, "WithPassword", password);
            return this;
        }
    }    
}
