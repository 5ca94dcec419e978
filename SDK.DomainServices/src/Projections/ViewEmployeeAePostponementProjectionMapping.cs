/*
 * Maps ViewEmployeeAePostponementEntity to ViewEmployeeAePostponementProjection in one direction
 * only. ToProjection builds an expression that creates a projection bound to the caller's state
 * and fills its UID and three postponement fields, while FromProjection refuses the reverse
 * direction.
 */
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewEmployeeAePostponementProjectionMapping : BaseProjectionMapping<ViewEmployeeAePostponementEntity, ViewEmployeeAePostponementProjection>
    {
        public override Expression<System.Func<ViewEmployeeAePostponementEntity, ViewEmployeeAePostponementProjection>> ToProjection(IState state)
        {
            // The lambda captures the state argument, so every projection this expression creates
            // receives the same IState that was passed to ToProjection, and the constructor
            // receives it before the initializer sets any member.
            return domainEntity => new ViewEmployeeAePostponementProjection(state)
            {
				UID = domainEntity.UID,
                PostponementType = domainEntity.PostponementType,
                PostponementStart = domainEntity.PostponementStart,
                PostponementExpiry = domainEntity.PostponementExpiry
			};
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeeAePostponementProjection projectedEntity, ref ViewEmployeeAePostponementEntity domainEntity)
        {
            throw new System.NotSupportedException();
        }
    }
}
