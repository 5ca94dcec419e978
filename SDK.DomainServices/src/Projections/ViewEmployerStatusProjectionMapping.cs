/*
 * Maps the employer status view, a UID with a set of counts, to its projection. Each count is
 * copied unchanged and the caller's state is passed to the constructor. FromProjection refuses to
 * run.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
    public class ViewEmployerStatusProjectionMapping
        : BaseProjectionMapping<ViewEmployerStatusEntity, ViewEmployerStatusProjection>
    {
        public override Expression<Func<ViewEmployerStatusEntity, ViewEmployerStatusProjection>> ToProjection(IState state)
        {
            // No count is recomputed or checked here, so the counts hold whatever the view entity
            // holds. The state captured by the lambda is shared across every projection it
            // produces.
            return (domainEntity) => new ViewEmployerStatusProjection(state)
            {
                UID = domainEntity.UID,
				CurrentEmployeeCount = domainEntity.CurrentEmployeeCount,
				CurrentLeaverCount = domainEntity.CurrentLeaverCount,
				HistoricalLeaverCount = domainEntity.HistoricalLeaverCount,
				P14Count = domainEntity.P14Count,
				P60Count = domainEntity.P60Count,
				FutureStartersCount = domainEntity.FutureStartersCount,
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployerStatusProjection projectedEntity, ref ViewEmployerStatusEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
