/*
 * Maps ViewEmployeeAttachmentsEntity to ViewEmployeeAttachmentsProjection for reading only.
 * ToProjection returns an expression that constructs the projection with the caller's state and
 * assigns thirty-seven members from their same-named entity members. FromProjection throws
 * NotSupportedException.
 */
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Pairs the attachments entity with its projection for the generic base. As in the other
    /// mappings here, only ToProjection does real work.
    /// </summary>
    public class ViewEmployeeAttachmentsProjectionMapping : BaseProjectionMapping<ViewEmployeeAttachmentsEntity, ViewEmployeeAttachmentsProjection>
    {
        /// <summary>
        /// The result is an expression tree, so it can be translated by a query provider or
        /// compiled, and the state argument is captured inside it rather than evaluated once up
        /// front.
        /// </summary>
        public override Expression<System.Func<ViewEmployeeAttachmentsEntity, ViewEmployeeAttachmentsProjection>> ToProjection(IState state)
        {
            // Unlike the attachment history mapping, this initializer adds OrderEndDate,
            // PercentageSign, NormalDeduction, AttType, CalcStatus, CustomReportOrder,
            // AdminCharged, AdminCostAllowed and EndOfTaxYear, and it has no HistoryRef or
            // AttachmentInstance. Setters run in the listed order, with AttachTD last. That order
            // matters only if a projection setter has side effects.
            return domainEntity => new ViewEmployeeAttachmentsProjection(state)
            {
				UID = domainEntity.UID,
                AttachReference = domainEntity.AttachReference,
                CalcPriority = domainEntity.CalcPriority,
                CourtReference = domainEntity.CourtReference,
                OrderIssuedDate = domainEntity.OrderIssuedDate,
                OrderEndDate = domainEntity.OrderEndDate,
                AdminCostTD = domainEntity.AdminCostTD,
                PredTotalAmt = domainEntity.PredTotalAmt,
                ProtdEarns = domainEntity.ProtdEarns,
                ProtdEarnsCF = domainEntity.ProtdEarnsCF,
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
                PercentageSign = domainEntity.PercentageSign,
                NormalDeduction = domainEntity.NormalDeduction,
                TotalDeductedTD = domainEntity.TotalDeductedTD,
                AdminCostCharged = domainEntity.AdminCostCharged,
                DefaultDescription = domainEntity.DefaultDescription,
                AltDescription = domainEntity.AltDescription,
                AttType = domainEntity.AttType,
                CalcStatus = domainEntity.CalcStatus,
                CustomReportOrder = domainEntity.CustomReportOrder,
                AdminCharged = domainEntity.AdminCharged,
                AdminCostAllowed = domainEntity.AdminCostAllowed,
                EndOfTaxYear = domainEntity.EndOfTaxYear,
                AttachTD = domainEntity.AttachTD
			};
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeeAttachmentsProjection projectedEntity, ref ViewEmployeeAttachmentsEntity domainEntity)
        {
            // Throwing here turns any attempt to write an attachments projection back through this
            // mapping into an immediate runtime failure.
            throw new System.NotSupportedException();
        }
    }
}
