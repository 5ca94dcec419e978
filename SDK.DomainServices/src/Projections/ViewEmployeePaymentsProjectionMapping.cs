/*
 * Maps a row of the employee payments view to its projection with an expression that copies each
 * column by name, giving every projection built from one expression the same IState passed to
 * ToProjection. The reverse mapping throws.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices.Interfaces;

    public class ViewEmployeePaymentsProjectionMapping : BaseProjectionMapping<ViewEmployeePaymentsEntity, ViewEmployeePaymentsProjection>
    {	 
        /// <summary>
        /// State is captured as a closure variable when this runs, and the returned tree is left
        /// for the caller to compile or translate, so its body keeps to property reads.
        /// </summary>
        public override Expression<Func<ViewEmployeePaymentsEntity, ViewEmployeePaymentsProjection>> ToProjection(IState state)
        {
            // Several values come in default, current, holiday and plain forms, such as
            // DefaultRateAmt, RateAmtCur, RateAmtHol and RateAmt. Each is copied from its own
            // entity property with no fallback between them. AmtTotal is not rebuilt from AmtCur
            // and AmtHol, so an entity holding 300, 50 and 350 yields those three figures as they
            // are. VarianceType and VarianceTypeText also arrive separately, so the text is not
            // derived from the type here.
            return domainEntity => new ViewEmployeePaymentsProjection(state)
            {
				UID = domainEntity.UID,
				PaymentReference = domainEntity.PaymentReference,
				DefaultHrsNo = domainEntity.DefaultHrsNo,
				DefaultRateAmt = domainEntity.DefaultRateAmt,
				HrsNoCur = domainEntity.HrsNoCur,
				HrsNoHol = domainEntity.HrsNoHol,
				RateAmtCur = domainEntity.RateAmtCur,
				RateAmtHol = domainEntity.RateAmtHol,
				AmtCur = domainEntity.AmtCur,
				AmtHol = domainEntity.AmtHol,
				AmtTotal = domainEntity.AmtTotal,
				DefaultFactorMultiplier = domainEntity.DefaultFactorMultiplier,
				FactorMultiplierCur = domainEntity.FactorMultiplierCur,
				FactorMultiplierHol = domainEntity.FactorMultiplierHol,
				InUse = domainEntity.InUse,
				RateAmtPreAdjust = domainEntity.RateAmtPreAdjust,
				ValueTD = domainEntity.ValueTD,
				EndOfTaxYear = domainEntity.EndOfTaxYear,
				Status = domainEntity.Status,
				Description = domainEntity.Description,
				HrsNo = domainEntity.HrsNo,
				RateAmt = domainEntity.RateAmt,
				TaxFlag = domainEntity.TaxFlag,
				NICFlag = domainEntity.NICFlag,
				PensnFlag = domainEntity.PensnFlag,
				CCAEOFlag = domainEntity.CCAEOFlag,
				CTAEOFlag = domainEntity.CTAEOFlag,
				OtherAttachFlag = domainEntity.OtherAttachFlag,
				CustomReportOrder = domainEntity.CustomReportOrder,
				AVCFlag = domainEntity.AVCFlag,
				APCFlag = domainEntity.APCFlag,
				IncludePensionableHoursFlag = domainEntity.IncludePensionableHoursFlag,
				BatchOrderWeekly = domainEntity.BatchOrderWeekly,
				BatchOrderTwoWeekly = domainEntity.BatchOrderTwoWeekly,
				BatchOrderFourWeekly = domainEntity.BatchOrderFourWeekly,
				BatchOrderMonthly = domainEntity.BatchOrderMonthly,
				AutoAdv = domainEntity.AutoAdv,
				HolidayAccrual = domainEntity.HolidayAccrual,
				ClearYE = domainEntity.ClearYE,
				Inc12Week = domainEntity.Inc12Week,
				ERPays = domainEntity.ERPays,
				IncForVariance = domainEntity.IncForVariance,
				VarianceType = domainEntity.VarianceType,
				VarianceAmount = domainEntity.VarianceAmount,
				VarianceTypeText = domainEntity.VarianceTypeText,
				BasePaymentRef = domainEntity.BasePaymentRef,
				MultiplierDesc = domainEntity.MultiplierDesc,
				IncForTimesheets = domainEntity.IncForTimesheets,
				IncludeInSalarySacrifice = domainEntity.IncludeInSalarySacrifice,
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
        public override void FromProjection(ViewEmployeePaymentsProjection projectedEntity, ref ViewEmployeePaymentsEntity domainEntity)
        {
            // Callers get NotSupportedException at run time, and domainEntity is not reassigned.
            throw new NotSupportedException();
        }
    }
}
