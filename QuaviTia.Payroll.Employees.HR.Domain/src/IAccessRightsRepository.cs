/*
 * Storage contract for access-rights records keyed by short, plus a lookup filtered by user ids
 * and right types.
 */
using System.Collections.Generic;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface IAccessRightsRepository : IRepository<AccessRights, short>
    {
        ICollection<AccessRights> GetSelection(IList<short> userIds, IList<AccessRightsType> accessRights);
    }
}
