/*
 * Maps access right entities to AccessRight projections carrying their UID and Parent, for use in
 * read queries.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Security;

namespace QuaviTia.DALRONO.People.Persistence.Security
{
    public class AccessRightMapping : BaseProjectionMapping<AccessRightEntity, AccessRight>
    {
        public override Expression<Func<AccessRightEntity, AccessRight>> ToProjection(IState state)
        {
            // Returned as an expression tree that copies only UID and Parent, passing state into
            // the AccessRight constructor.
            return domainEntity => new AccessRight(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent
            };
        }

        public override void FromProjection(AccessRight projectedEntity, ref AccessRightEntity domainEntity)
        {
        }
    }
}
