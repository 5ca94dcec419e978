/*
 * Maps ViewEmployeeDeductionHistoryEntity to ViewEmployeeDeductionHistoryProjection for reads.
 * ToProjection returns an expression that constructs the projection with the caller's state. Apart
 * from UID and HistoryRef, every member it assigns keeps the Deduction prefix, such as
 * DeductionTaxFlag and DeductionAmtTotal. FromProjection always throws.
 */
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Supplies the deduction history entity and projection to the generic base; only the forward
    /// mapping is provided.
    /// </summary>
    public class ViewEmployeeDeductionHistoryProjectionMapping : BaseProjectionMapping<ViewEmployeeDeductionHistoryEntity, ViewEmployeeDeductionHistoryProjection>
    {
        public override Expression<System.Func<ViewEmployeeDeductionHistoryEntity, ViewEmployeeDeductionHistoryProjection>> ToProjection(IState state)
        {
            // The members here keep their Deduction prefix, while
            // ViewEmployeeDeductionsProjectionMapping uses bare names such as TaxFlag and
            // AmtTotal. Code moving between the two projections must rename rather than reuse
            // names. DeductionAmtTotal is read from the entity as it is, not computed from
            // DeductionAmtCur and DeductionAmtHol.
            return domainEntity => new ViewEmployeeDeductionHistoryProjection(state)
            {
				UID = domainEntity.UID,
                HistoryRef = domainEntity.HistoryRef,
                DeductionReference = domainEntity.DeductionReference,
                DeductionInstance = domainEntity.DeductionInstance,
                DeductionStatus = domainEntity.DeductionStatus,
                DeductionDescription = domainEntity.DeductionDescription,
                DeductionTaxFlag = domainEntity.DeductionTaxFlag,
                DeductionNICFlag = domainEntity.DeductionNICFlag,
                DeductionPensnFlag = domainEntity.DeductionPensnFlag,
                DeductionCCAEOFlag = domainEntity.DeductionCCAEOFlag,
                DeductionCTAEOFlag = domainEntity.DeductionCTAEOFlag,
                DeductionOtherAttachFlag = domainEntity.DeductionOtherAttachFlag,
                DeductionHrsNoCur = domainEntity.DeductionHrsNoCur,
                DeductionHrsNoHol = domainEntity.DeductionHrsNoHol,
                DeductionRateAmtCur = domainEntity.DeductionRateAmtCur,
                DeductionRateAmtHol = domainEntity.DeductionRateAmtHol,
                DeductionAmtCur = domainEntity.DeductionAmtCur,
                DeductionAmtHol = domainEntity.DeductionAmtHol,
                DeductionAmtTotal = domainEntity.DeductionAmtTotal,
                DeductionValueTD = domainEntity.DeductionValueTD
			};
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeeDeductionHistoryProjection projectedEntity, ref ViewEmployeeDeductionHistoryEntity domainEntity)
        {
            // Throws so that a history projection can never be mapped back onto its entity.
            throw new System.NotSupportedException();
        }
    }
}
