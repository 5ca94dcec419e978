/*
 * Turns ViewSelectedPaymentTypesEntity rows into ViewSelectedPaymentTypesProjection objects and
 * offers no way back. The mapping is an expression tree, so the same copy logic can be handed to a
 * query provider or compiled and run over entities already in memory.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewSelectedPaymentTypesProjectionMapping : BaseProjectionMapping<ViewSelectedPaymentTypesEntity, ViewSelectedPaymentTypesProjection>
	{
		/// <summary>
		/// Every projection built from the returned expression is constructed with the state passed
		/// to this call. Projections tied to a different IState need a fresh call with that
		/// instance.
		/// </summary>
		public override Expression<Func<ViewSelectedPaymentTypesEntity, ViewSelectedPaymentTypesProjection>> ToProjection(IState state)
		{
			// Forty-two properties are copied one-to-one with no calculation, so whatever
			// VarianceAmount or RateAmt holds on the entity arrives unchanged on the projection. A
			// new entity property is not projected until a line is added here, and the
			// projection's version of it stays at whatever its constructor sets.
			return domainEntity => new ViewSelectedPaymentTypesProjection(state)
			{
				UID = domainEntity.UID,
				PaymentReference = domainEntity.PaymentReference,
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
				InclRateMinWage = domainEntity.InclRateMinWage,
				InclHoursMinWage = domainEntity.InclHoursMinWage,
				MinWagePremium = domainEntity.MinWagePremium,
				IncludeInSalarySacrifice = domainEntity.IncludeInSalarySacrifice,
				AutoEnrolmentFlag = domainEntity.AutoEnrolmentFlag,
				BIKFlag = domainEntity.BIKFlag,
				PaymentType = domainEntity.PaymentType,
				TrivialReason = domainEntity.TrivialReason,
				UncrystallisedFundsFlag = domainEntity.UncrystallisedFundsFlag,
				DRFlag = domainEntity.DRFlag,
			};
		}
		
		/// <summary>
		/// Throws NotSupportedException unconditionally, so payment types can only be read through
		/// this mapping, never written back.
		/// </summary>
		public override void FromProjection(ViewSelectedPaymentTypesProjection projectedEntity, ref ViewSelectedPaymentTypesEntity domainEntity)
		{
			throw new NotSupportedException();
		}
	}
}
