/*
 * Builds a one-way mapping from ViewSelectedDeductionTypesEntity to
 * ViewSelectedDeductionTypesProjection. ToProjection returns an expression tree that copies each
 * listed property across to the property of the same name. FromProjection turns the reverse
 * direction away by throwing.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewSelectedDeductionTypesProjectionMapping : BaseProjectionMapping<ViewSelectedDeductionTypesEntity, ViewSelectedDeductionTypesProjection>
	{
		/// <summary>
		/// Returns an expression rather than a compiled delegate, so a caller can translate or
		/// inspect it, and must call Compile first to run it in memory. The lambda captures state,
		/// so every projection it builds is constructed with that same IState.
		/// </summary>
		public override Expression<Func<ViewSelectedDeductionTypesEntity, ViewSelectedDeductionTypesProjection>> ToProjection(IState state)
		{
			// Each assignment is a straight copy with no conversion or defaulting. Adding a column
			// therefore means adding a matching line here, and a projection property left out
			// keeps whatever its constructor gives it.
			return domainEntity => new ViewSelectedDeductionTypesProjection(state)
			{
				UID = domainEntity.UID,
				DednReference = domainEntity.DednReference,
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
				InclRateMinWage = domainEntity.InclRateMinWage,
				InclHoursMinWage = domainEntity.InclHoursMinWage,
				IncForTimesheets = domainEntity.IncForTimesheets,
				AutoEnrolmentFlag = domainEntity.AutoEnrolmentFlag,
			};
		}
		
		/// <summary>
		/// Throws NotSupportedException on every call and leaves domainEntity untouched, so a
		/// projection of this type cannot be written back through this mapping.
		/// </summary>
		public override void FromProjection(ViewSelectedDeductionTypesProjection projectedEntity, ref ViewSelectedDeductionTypesEntity domainEntity)
		{
			throw new NotSupportedException();
		}
	}
}
