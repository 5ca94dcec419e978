using System.Linq;
using SDK.CrossCutting;
using SDK.DomainServices;

namespace Autoenrolment.DomainServices.Specifications
{
    /// <summary>
    /// Filters the users' access rights by user and by right; each filter adds to the others, so
    /// a right is matched only when it passes all of them.
    /// </summary>
    public class AccessRightsSpecification : CompositeSpecification<AccessRightEntity>
    {
        public AccessRightsSpecification WithUserIds(int[] userIds)
        {
            AndExpression(arg => userIds.Contains(((AccessRightIdentifier)arg.UID).UserReference), "WithUserIds", userIds);
            return this;
        }

        public AccessRightsSpecification WithAccessRights(AccessRights[] accessRights)
        {
            AndExpression(arg => accessRights.Contains(((AccessRightIdentifier)arg.UID).AccessRightReference), "WithAccessRights", accessRights);
            return this;
        }
    }
}
