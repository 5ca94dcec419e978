/*
 * Maps disciplinary records one way into projections, copying the effective and end dates, reason,
 * action taken, follow-up action and notes by name. FromProjection always throws.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices.Projections
{
/// <summary>
/// Projection mapping for ViewDisciplinary.
/// </summary>
    public class ViewDisciplinaryProjectionMapping : BaseProjectionMapping<ViewDisciplinaryEntity, ViewDisciplinaryProjection>
    {
        #region Overrides of BaseProjectionMapping<T,T2>

        /// <summary>
        /// The returned expression captures state, so each projection it creates is given that same
        /// instance. The entity parameter is only read, never assigned.
        /// </summary>
        public override Expression<Func<ViewDisciplinaryEntity, ViewDisciplinaryProjection>> ToProjection(IState state)
        {
            return domainEntity => new ViewDisciplinaryProjection(state) 
            {
                UID = domainEntity.UID,
                EffectiveFrom = domainEntity.EffectiveFrom,
                EndDate = domainEntity.EndDate,
                Reason = domainEntity.Reason,
                ActionTaken = domainEntity.ActionTaken,
                FollowUpAction = domainEntity.FollowUpAction,
                Notes = domainEntity.Notes

            };
        }

        #endregion

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewDisciplinaryProjection projectedEntity, ref ViewDisciplinaryEntity domainEntity)
        {
            // Since the throw is the method's first statement, the ref entity is never changed.
            throw new NotSupportedException();
        }
    }

}
