/*
 * Builds a one-way mapping from the cyclical re-enrolment history entity to its projection. The
 * returned expression copies eight properties across by name, including the period start and end
 * and the two flags, and the reverse direction is refused.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices.Projections
{
/// <summary>
/// Projection mapping for ViewCyclicalReenrolmentDetailsHistory.
/// </summary>
    public class ViewCyclicalReenrolmentDetailsHistoryProjectionMapping : BaseProjectionMapping<ViewCyclicalReenrolmentDetailsHistoryEntity, ViewCyclicalReenrolmentDetailsHistoryProjection>
    {
        #region Overrides of BaseProjectionMapping<T,T2>

        /// <summary>
        /// Returns an expression tree rather than a delegate, so callers can compile it or place it
        /// in a LINQ query. Because state is captured by the lambda, every projection built from
        /// one returned expression holds that same instance.
        /// </summary>
        public override Expression<Func<ViewCyclicalReenrolmentDetailsHistoryEntity, ViewCyclicalReenrolmentDetailsHistoryProjection>> ToProjection(IState state)
        {
            return domainEntity => new ViewCyclicalReenrolmentDetailsHistoryProjection(state) 
            {
                UID = domainEntity.UID,
                CRPeriodStart = domainEntity.CRPeriodStart,
                CRDate = domainEntity.CRDate,
                AnniversaryDate = domainEntity.AnniversaryDate,
                CRSettingsConfirmed = domainEntity.CRSettingsConfirmed,
                InfoPromptShown = domainEntity.InfoPromptShown,
                ExcludeOptOutEmployeesFromCR = domainEntity.ExcludeOptOutEmployeesFromCR,
                CRPeriodEnd = domainEntity.CRPeriodEnd

            };
        }

        #endregion

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewCyclicalReenrolmentDetailsHistoryProjection projectedEntity, ref ViewCyclicalReenrolmentDetailsHistoryEntity domainEntity)
        {
            // The throw comes before any use of the arguments, so the ref entity always comes back
            // unchanged.
            throw new NotSupportedException();
        }
    }

}
