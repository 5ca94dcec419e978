/*
 * Maps ViewEmployeeAutoEnrolmentEntity to its projection in one direction. ToProjection yields an
 * expression that builds a state-bound projection and fills UID, PensionScheme, DateLogged,
 * EnrolmentType and DateCompleted, while FromProjection throws.
 */
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewEmployeeAutoEnrolmentProjectionMapping : BaseProjectionMapping<ViewEmployeeAutoEnrolmentEntity, ViewEmployeeAutoEnrolmentProjection>
    {
        public override Expression<System.Func<ViewEmployeeAutoEnrolmentEntity, ViewEmployeeAutoEnrolmentProjection>> ToProjection(IState state)
        {
            // Each projection produced by this expression is constructed with the same captured
            // IState, and the four enrolment members are assigned from the entity without any
            // conversion.
            return domainEntity => new ViewEmployeeAutoEnrolmentProjection(state)
            {
				UID = domainEntity.UID,
                PensionScheme = domainEntity.PensionScheme,
                DateLogged = domainEntity.DateLogged,
                EnrolmentType = domainEntity.EnrolmentType,
                DateCompleted = domainEntity.DateCompleted
			};
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeeAutoEnrolmentProjection projectedEntity, ref ViewEmployeeAutoEnrolmentEntity domainEntity)
        {
            throw new System.NotSupportedException();
        }
    }
}
