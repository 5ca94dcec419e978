/*
 * Projects the selected cost centres view into read-only projections holding a UID, reference and
 * name; FromProjection throws.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewSelectedCostCentresProjectionMapping : BaseProjectionMapping<ViewSelectedCostCentresEntity, ViewSelectedCostCentresProjection>
    {
        public override Expression<Func<ViewSelectedCostCentresEntity, ViewSelectedCostCentresProjection>> ToProjection(IState state)
        {
            // The captured IState goes to each projection's constructor before the three fields
            // are assigned, since a constructor runs before its object initializer's member
            // assignments.
            return domainEntity => new ViewSelectedCostCentresProjection(state)
            {
                UID = domainEntity.UID,
                CCReference = domainEntity.CCReference,
                CCName = domainEntity.CCName,
             };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewSelectedCostCentresProjection projectedEntity, ref ViewSelectedCostCentresEntity domainEntity)
        {
            // Cost-centre projections are never written back; calls fail here.
            throw new NotSupportedException();
        }
    }
}
