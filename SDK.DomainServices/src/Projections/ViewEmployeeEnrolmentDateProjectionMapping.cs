/*
 * Maps ViewEmployeeEnrolmentDateEntity to its projection, setting only UID and EnrolmentDate on a
 * state-bound projection, and throws on the reverse direction.
 */
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewEmployeeEnrolmentDateProjectionMapping : BaseProjectionMapping<ViewEmployeeEnrolmentDateEntity, ViewEmployeeEnrolmentDateProjection>
    {
        public override Expression<System.Func<ViewEmployeeEnrolmentDateEntity, ViewEmployeeEnrolmentDateProjection>> ToProjection(IState state)
        {
            // The captured state goes to the projection's constructor before UID and EnrolmentDate
            // are assigned from the entity.
            return domainEntity => new ViewEmployeeEnrolmentDateProjection(state)
            {
				UID = domainEntity.UID,
                EnrolmentDate = domainEntity.EnrolmentDate
			};
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeeEnrolmentDateProjection projectedEntity, ref ViewEmployeeEnrolmentDateEntity domainEntity)
        {
            // Throws NotSupportedException, so no projection ever flows back onto this entity.
            throw new System.NotSupportedException();
        }
    }
}
