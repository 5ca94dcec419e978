/*
 * Turns ViewEmployeeAttachmentHistoryEntity rows into ViewEmployeeAttachmentHistoryProjection
 * objects. ToProjection returns an expression tree, not a compiled delegate. That tree calls the
 * projection's state-taking constructor and then assigns thirty members, each from the entity
 * member of the same name. FromProjection throws, so the mapping is usable for reads only.
 */
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Supplies the entity and projection types for the generic base. Only the entity-to-projection
    /// direction is implemented here.
    /// </summary>
    public class ViewEmployeeAttachmentHistoryProjectionMapping : BaseProjectionMapping<ViewEmployeeAttachmentHistoryEntity, ViewEmployeeAttachmentHistoryProjection>
    {
        /// <summary>
        /// Returning Expression&lt;Func&lt;...&gt;&gt; rather than Func lets a caller inspect or
        /// translate the mapping, for example inside a query, or compile it and run it on objects
        /// in memory.
        /// </summary>
        public override Expression<System.Func<ViewEmployeeAttachmentHistoryEntity, ViewEmployeeAttachmentHistoryProjection>> ToProjection(IState state)
        {
            // The mapping does no conversion or calculation: totals such as TotalAmtDedn are taken
            // from the entity as they are, not summed from the Cur and Hol members. Projection
            // members left out of this initializer keep their constructor values, so a new column
            // needs its own line here before the projection carries it.
            return domainEntity => new ViewEmployeeAttachmentHistoryProjection(state)
            {
				UID = domainEntity.UID,
                HistoryRef = domainEntity.HistoryRef,
                AttachReference = domainEntity.AttachReference,
                AttachmentInstance = domainEntity.AttachmentInstance,
                DefaultDescription = domainEntity.DefaultDescription,
                AltDescription = domainEntity.AltDescription,
                CalcPriority = domainEntity.CalcPriority,
                CourtReference = domainEntity.CourtReference,
                OrderIssuedDate = domainEntity.OrderIssuedDate,
                AdminCostTD = domainEntity.AdminCostTD,
                PredTotalAmt = domainEntity.PredTotalAmt,
                ProtdEarns = domainEntity.ProtdEarns,
                ProtdEarnsCF = domainEntity.ProtdEarnsCF,
                AttachTD = domainEntity.AttachTD,
                AttachCF = domainEntity.AttachCF,
                AttachCFCur = domainEntity.AttachCFCur,
                ProtdEarnsCFCur = domainEntity.ProtdEarnsCFCur,
                AmtPercCur = domainEntity.AmtPercCur,
                ProtdEarnsCur = domainEntity.ProtdEarnsCur,
                AmtDednCur = domainEntity.AmtDednCur,
                AttachEarnsCur = domainEntity.AttachEarnsCur,
                AmtPercHol = domainEntity.AmtPercHol,
                ProtdEarnsHol = domainEntity.ProtdEarnsHol,
                AmtDednHol = domainEntity.AmtDednHol,
                AttachEarnsHol = domainEntity.AttachEarnsHol,
                TotalProtdEarns = domainEntity.TotalProtdEarns,
                TotalAmtDedn = domainEntity.TotalAmtDedn,
                TotalAttachEarns = domainEntity.TotalAttachEarns,
                AdminCostCharged = domainEntity.AdminCostCharged,
                TotalDeductedTD = domainEntity.TotalDeductedTD
			};
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeeAttachmentHistoryProjection projectedEntity, ref ViewEmployeeAttachmentHistoryEntity domainEntity)
        {
            // A caller that sends a changed projection back through this mapping gets a
            // NotSupportedException at run time rather than having the change silently dropped.
            throw new System.NotSupportedException();
        }
    }
}
