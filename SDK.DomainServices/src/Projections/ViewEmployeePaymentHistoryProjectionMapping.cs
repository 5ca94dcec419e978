/*
 * Maps a payment history view row to its projection with an expression that copies each column by
 * name and hands the IState given to ToProjection to the projection's constructor, while the
 * reverse mapping throws. Its field list matches the payment group of the pay element history
 * mapping, so a column added to one list would need adding to the other to keep them alike.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices.Interfaces;

    public class ViewEmployeePaymentHistoryProjectionMapping : BaseProjectionMapping<ViewEmployeePaymentHistoryEntity, ViewEmployeePaymentHistoryProjection>
    {	 
        public override Expression<Func<ViewEmployeePaymentHistoryEntity, ViewEmployeePaymentHistoryProjection>> ToProjection(IState state)
        {
            // PaymentAmtTotal is copied, not summed from PaymentAmtCur and PaymentAmtHol. A row
            // holding 80 and 0 therefore keeps whatever total the entity stores, and flags
            // likewise arrive exactly as stored.
            return domainEntity => new ViewEmployeePaymentHistoryProjection(state)
            {
				UID = domainEntity.UID,
				HistoryRef = domainEntity.HistoryRef,
				PaymentReference = domainEntity.PaymentReference,
				PaymentInstance = domainEntity.PaymentInstance,
				PaymentStatus = domainEntity.PaymentStatus,
				PaymentDescription = domainEntity.PaymentDescription,
				PaymentTaxFlag = domainEntity.PaymentTaxFlag,
				PaymentNICFlag = domainEntity.PaymentNICFlag,
				PaymentPensnFlag = domainEntity.PaymentPensnFlag,
				PaymentCCAEOFlag = domainEntity.PaymentCCAEOFlag,
				PaymentCTAEOFlag = domainEntity.PaymentCTAEOFlag,
				PaymentOtherAttachFlag = domainEntity.PaymentOtherAttachFlag,
				PaymentHrsNoCur = domainEntity.PaymentHrsNoCur,
				PaymentHrsNoHol = domainEntity.PaymentHrsNoHol,
				PaymentRateAmtCur = domainEntity.PaymentRateAmtCur,
				PaymentRateAmtHol = domainEntity.PaymentRateAmtHol,
				PaymentAmtCur = domainEntity.PaymentAmtCur,
				PaymentAmtHol = domainEntity.PaymentAmtHol,
				PaymentAmtTotal = domainEntity.PaymentAmtTotal,
				PaymentValueTD = domainEntity.PaymentValueTD,
				BIKFlag = domainEntity.BIKFlag,
				PaymentType = domainEntity.PaymentType,
				TrivialReason = domainEntity.TrivialReason,
				UncrystallisedFundsFlag = domainEntity.UncrystallisedFundsFlag,
				DRFlag = domainEntity.DRFlag,
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeePaymentHistoryProjection projectedEntity, ref ViewEmployeePaymentHistoryEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
