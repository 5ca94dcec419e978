/*
 * Projects the post-staging-date details view into read-only projection objects, copying five
 * fields per row and throwing from FromProjection.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewPostStagingDateDetailsProjectionMapping : BaseProjectionMapping<ViewPostStagingDateDetailsEntity, ViewPostStagingDateDetailsProjection>
    {
        public override Expression<Func<ViewPostStagingDateDetailsEntity, ViewPostStagingDateDetailsProjection>> ToProjection(IState state)
        {
            // WizardState and AllDone are copied as raw values; this mapping neither interprets
            // nor validates them, and every projection shares the captured IState.
            return domainEntity => new ViewPostStagingDateDetailsProjection(state)
            {
                UID = domainEntity.UID,
                TPRStagingDate = domainEntity.TPRStagingDate,
                TPRAdvice = domainEntity.TPRAdvice,
                WizardState = domainEntity.WizardState,
                AllDone = domainEntity.AllDone,
             };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewPostStagingDateDetailsProjection projectedEntity, ref ViewPostStagingDateDetailsEntity domainEntity)
        {
            // Any attempt to write staging details back fails here.
            throw new NotSupportedException();
        }
    }
}
