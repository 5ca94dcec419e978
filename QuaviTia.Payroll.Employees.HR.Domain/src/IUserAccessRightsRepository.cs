/*
 * Reads user access rights keyed by short user id, either for valid payroll users or for chosen
 * users and rights types.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
    using System.Collections.Generic;

    public interface IUserAccessRightsRepository : IRepository<UserAccessRights, short>, IReadRepository<UserAccessRights, short>
    {
        ICollection<UserAccessRights> GetValidPayrollUsers();

        ICollection<UserAccessRights> GetSelection(IList<short> userIds, IList<AccessRightsType> accessRights);
    }
}
