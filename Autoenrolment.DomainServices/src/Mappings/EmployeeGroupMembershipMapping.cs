/*
 * Maps group-membership entities, which link an employee to a group through EmployeeID and
 * GroupID, to and from a projection carrying those two IDs plus UID and Parent.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;

    using SDK.DomainServices;

    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    public class EmployeeGroupMembershipMapping : BaseProjectionMapping<EmployeeGroupMembershipEntity, EmployeeGroupMembership>
    {
        public override Expression<Func<EmployeeGroupMembershipEntity, EmployeeGroupMembership>> ToProjection(IState state)
        {
            return domainEntity => new EmployeeGroupMembership(state)
                {
                    UID = domainEntity.UID, 
                    Parent = domainEntity.Parent, 
                    EmployeeID = domainEntity.EmployeeID,
                    GroupID = domainEntity.GroupID
                };
        }

        /// <summary>
        /// Copies both link IDs back, so editing either one on the projection moves the membership
        /// to a different employee or group. The membership's own UID and Parent stay unchanged.
        /// </summary>
        public override void FromProjection(EmployeeGroupMembership projectedEntity, ref EmployeeGroupMembershipEntity domainEntity)
        {
            domainEntity.EmployeeID = projectedEntity.EmployeeID;
            domainEntity.GroupID = projectedEntity.GroupID;
        }
    }
}
