using System;
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices.Security;
using UserName = Autoenrolment.DomainServices.Projections.UserName;

namespace Autoenrolment.DomainServices.Interfaces.DataProxies
{
    /// <summary>
    /// Contract interface of the Autoenrolment Services Data Proxy.
    /// </summary>
    public interface IAEServicesDataProxy : SDK.DomainServices.Interfaces.IDataProxy
    {
        /// <summary>
        /// Gets the company.
        /// </summary>
        /// <returns>The company projection.</returns>
        Company GetCompany();

        /// <summary>
        /// Retrieves the legislation based on the providedDate.
        /// </summary>
        /// <param name="dateLegislationValidFor">The date of validity for which legislation is required</param>
        /// <returns>The legislation applicable for the valid legislation date, or null.</returns>
        Legislation GetLegislation(DateTime dateLegislationValidFor);

        /// <summary>
        /// Gets all valid and invalid users.
        /// </summary>
        /// <returns>
        /// The collection.
        /// </returns>
        /// <remarks>Not advisable to call without a where condition</remarks>
        ICollection<UserName> GetUsers();

        /// <summary>
        /// Gets all valid and invalid users.
        /// </summary>
        /// <param name="userIds">The user ids.</param>
        /// <returns>All users in the list</returns>
        ICollection<UserName> GetUsers(int[] userIds);

        /// <summary>
        /// Gets the valid users.
        /// </summary>
        /// <param name="invalidUsers">The invalid users.</param>
        /// <returns>Valid users in the list</returns>
        ICollection<UserName> GetValidUsers(int[] invalidUsers);

        /// <summary>
        /// Gets the access rights.
        /// </summary>
        /// <param name="userIds">The user ids.</param>
        /// <param name="accessRightTypes">The access right types.</param>
        /// <returns>The list of user access rights.</returns>
        ICollection<AccessRight> GetAccessRights(int[] userIds, AccessRights[] accessRightTypes);

        /// <summary>
        /// Gets the payroll users only.
        /// </summary>
        /// <returns>
        /// The collection of users who are payroll users
        /// </returns>
        /// <remarks>Not advisable to call without a where condition</remarks>
        ICollection<UserName> GetPayrollUsersOnly();

        /// <summary>
        /// Gets the valid payroll users.
        /// </summary>
        /// <param name="invalidUsers">The invalid users.</param>
        /// <returns>Valid payroll users in the list</returns>
        ICollection<UserName> GetValidPayrollUsers(int[] invalidUsers);
    }
}
