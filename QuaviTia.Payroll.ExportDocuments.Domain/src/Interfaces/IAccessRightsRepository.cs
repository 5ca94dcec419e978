/*
 * Repository for AccessRights keyed by short, adding a lookup that takes user ids and access right
 * types and returns an AccessRights collection.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Interfaces
{
    public interface IAccessRightsRepository : IRepository<AccessRights, short>, IReadRepository<AccessRights, short>
    {
        ICollection<AccessRights> GetSelection(IList<short> userIds, IList<AccessRightsType> accessRights);
    }
}
