/*
 * Maps a row of the employer AE notice view to its projection, copying its four members unchanged
 * and passing the caller's state to the constructor. The reverse mapping throws.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
    public class ViewEmployerAeNoticeReceivedProjectionMapping
        : BaseProjectionMapping<ViewEmployerAeNoticeReceivedEntity, ViewEmployerAeNoticeReceivedProjection>
    {
        public override Expression<Func<ViewEmployerAeNoticeReceivedEntity, ViewEmployerAeNoticeReceivedProjection>> ToProjection(IState state)
        {
            // The captured state is shared by every projection this expression produces. Members
            // left unbound keep their constructor values.
            return (domainEntity) => new ViewEmployerAeNoticeReceivedProjection(state)
            {
                UID = domainEntity.UID,
				NoticeType = domainEntity.NoticeType,
				DateReceived = domainEntity.DateReceived,
                Notes = domainEntity.Notes
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployerAeNoticeReceivedProjection projectedEntity, ref ViewEmployerAeNoticeReceivedEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
