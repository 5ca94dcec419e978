/*
 * Turns view user access entities into projections as a one-way mapping, copying each column field
 * by field into a projection built around the caller's state, while the reverse mapping refuses to
 * run.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
    public class ViewUserAccessProjectionMapping : BaseProjectionMapping<ViewUserAccessEntity, ViewUserAccessProjection>
    {
        public override Expression<Func<ViewUserAccessEntity, ViewUserAccessProjection>> ToProjection(IState state)
        {
            // Because this is an expression tree rather than a compiled delegate, a LINQ provider
            // can inspect or translate the member copy, and the captured state is passed to every
            // projection it builds.
            return domainEntity =>
                new ViewUserAccessProjection(state)
                {
UID = domainEntity.UID,
UserID = domainEntity.UserID,
UserName = domainEntity.UserName,
Password = domainEntity.Password,
SecurityClearance = domainEntity.SecurityClearance,
AccessLower = domainEntity.AccessLower,
AccessWeekly = domainEntity.AccessWeekly,
AccessFort = domainEntity.AccessFort,
AccessFour = domainEntity.AccessFour,
AccessMonthly = domainEntity.AccessMonthly
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewUserAccessProjection projectedEntity, ref ViewUserAccessEntity domainEntity)
        {
            // Callers of the base mapping must expect this exception for every call.
            throw new NotSupportedException();
        }
    }
}
