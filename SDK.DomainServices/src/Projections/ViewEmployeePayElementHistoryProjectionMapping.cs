/*
 * Maps one row of the pay element history view to a projection with an expression that copies
 * every column by name and gives each projection the IState passed to ToProjection, while mapping
 * back throws. A single projection carries payment, deduction, attachment, pension and loan
 * columns together. The payment, pension and loan groups repeat the names used by the payment
 * history, pension history and loan history mappings. A column added to one of those views would
 * therefore need adding here too to keep the lists alike.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// Declares no fields, and all behaviour lives in the two overrides of BaseProjectionMapping.
    /// </summary>
    public class ViewEmployeePayElementHistoryProjectionMapping : BaseProjectionMapping<ViewEmployeePayElementHistoryEntity, ViewEmployeePayElementHistoryProjection>
    {	 
        /// <summary>
        /// Returning an expression tree keeps the object initializer as data for the consumer to
        /// compile or translate, so the body should stay to plain member reads. The state argument
        /// is captured when this method runs.
        /// </summary>
        public override Expression<Func<ViewEmployeePayElementHistoryEntity, ViewEmployeePayElementHistoryProjection>> ToProjection(IState state)
        {
            // Whatever value the entity holds for each group, null or default included, is passed
            // on unchanged. Totals are not recomputed: PaymentAmtCur 100, PaymentAmtHol 20 and
            // PaymentAmtTotal 120 arrive as 100, 20 and 120, and the same holds for deduction and
            // attachment totals such as TotalAmtDedn. Current, holiday and carried-forward
            // variants such as AttachCF and AttachCFCur are separate properties, and each must be
            // listed on its own.
            return domainEntity => new ViewEmployeePayElementHistoryProjection(state)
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
				DeductionValueTD = domainEntity.DeductionValueTD,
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
				TotalDeductedTD = domainEntity.TotalDeductedTD,
				SchemeRef = domainEntity.SchemeRef,
				JoinedScheme = domainEntity.JoinedScheme,
				EmployeeAmount = domainEntity.EmployeeAmount,
				EmployerAmount = domainEntity.EmployerAmount,
				AVCAmount = domainEntity.AVCAmount,
				EmployeeAPCAmount = domainEntity.EmployeeAPCAmount,
				EmployerAPCAmount = domainEntity.EmployerAPCAmount,
				SalarySacrificeAmount = domainEntity.SalarySacrificeAmount,
				EmployeeAmountAdvanced = domainEntity.EmployeeAmountAdvanced,
				EmployerAmountAdvanced = domainEntity.EmployerAmountAdvanced,
				AVCAmountAdvanced = domainEntity.AVCAmountAdvanced,
				EmployeeAPCAmountAdvanced = domainEntity.EmployeeAPCAmountAdvanced,
				EmployerAPCAmountAdvanced = domainEntity.EmployerAPCAmountAdvanced,
				SalarySacrificeAmountAdvanced = domainEntity.SalarySacrificeAmountAdvanced,
				SCONRef = domainEntity.SCONRef,
				PensionDescription = domainEntity.PensionDescription,
				Override = domainEntity.Override,
				OverrideDescription = domainEntity.OverrideDescription,
				EmployeeOverrideAmount = domainEntity.EmployeeOverrideAmount,
				EmployerOverrideAmount = domainEntity.EmployerOverrideAmount,
				DeductDeferredAmounts = domainEntity.DeductDeferredAmounts,
				DeferredEmployeeAmount = domainEntity.DeferredEmployeeAmount,
				DeferredEmployerAmount = domainEntity.DeferredEmployerAmount,
				LoanReference = domainEntity.LoanReference,
				BalanceBF = domainEntity.BalanceBF,
				BalanceCF = domainEntity.BalanceCF,
				Status = domainEntity.Status,
				AmtPaidCur = domainEntity.AmtPaidCur,
				AmtPaidHol = domainEntity.AmtPaidHol,
				LoanDescription = domainEntity.LoanDescription,
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeePayElementHistoryProjection projectedEntity, ref ViewEmployeePayElementHistoryEntity domainEntity)
        {
            // Throws before touching either argument, so edits to this projection cannot be routed
            // back to the entity through this method.
            throw new NotSupportedException();
        }
    }
}
