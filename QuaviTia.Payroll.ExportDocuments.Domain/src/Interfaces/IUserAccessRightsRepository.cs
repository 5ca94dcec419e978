/*
 * Contract for user access rights records, joining the generic write and read repository contracts
 * and adding two synchronous queries that return collections.
 */
using System.Collections.Generic;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Interfaces
{
    public interface IUserAccessRightsRepository : IRepository<UserAccessRights, short>, IReadRepository<UserAccessRights, short>
    {
        ICollection<UserAccessRights> GetValidPayrollUsers();

        /// <summary>
        /// Takes both the user ids and the access right types as lists.
        /// </summary>
        ICollection<UserAccessRights> GetSelection(IList<short> userIds, IList<AccessRightsType> accessRights);
    }
}
