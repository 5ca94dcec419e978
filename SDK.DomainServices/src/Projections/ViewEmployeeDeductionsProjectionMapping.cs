/*
 * Maps ViewEmployeeDeductionsEntity to ViewEmployeeDeductionsProjection in one direction.
 * ToProjection returns an expression that constructs the projection with the caller's state and
 * assigns forty-one members, each from the entity member of the same name. These include amounts,
 * hour and rate figures, flags, batch orders and variance settings. FromProjection throws, so
 * deduction settings are never written back through this mapping.
 */
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Pairs the deductions entity and projection for the generic base mapping; only ToProjection
    /// is usable.
    /// </summary>
    public class ViewEmployeeDeductionsProjectionMapping : BaseProjectionMapping<ViewEmployeeDeductionsEntity, ViewEmployeeDeductionsProjection>
    {
        /// <summary>
        /// Returning an expression tree lets a caller translate or compile the mapping, and the
        /// captured state goes into every projection it builds.
        /// </summary>
        public override Expression<System.Func<ViewEmployeeDeductionsEntity, ViewEmployeeDeductionsProjection>> ToProjection(IState state)
        {
            // No value is derived here. AmtTotal, ValueTD and VarianceTypeText come straight from
            // the entity, so VarianceTypeText is not produced from VarianceType in this mapping.
            // HrsNo and RateAmt are assigned alongside DefaultHrsNo, DefaultRateAmt and their Cur
            // and Hol forms, each from its own entity member.
            return domainEntity => new ViewEmployeeDeductionsProjection(state)
            {
				UID = domainEntity.UID,
                DednReference = domainEntity.DednReference,
                DefaultHrsNo = domainEntity.DefaultHrsNo,
                DefaultRateAmt = domainEntity.DefaultRateAmt,
                HrsNoCur = domainEntity.HrsNoCur,
                HrsNoHol = domainEntity.HrsNoHol,
                RateAmtCur = domainEntity.RateAmtCur,
                RateAmtHol = domainEntity.RateAmtHol,
                AmtCur = domainEntity.AmtCur,
                AmtHol = domainEntity.AmtHol,
                AmtTotal = domainEntity.AmtTotal,
                InUse = domainEntity.InUse,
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
                ValueTD = domainEntity.ValueTD,
                EndOfTaxYear = domainEntity.EndOfTaxYear
			};
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeeDeductionsProjection projectedEntity, ref ViewEmployeeDeductionsEntity domainEntity)
        {
            // Calling this always raises NotSupportedException, so any save path that relies on it
            // fails at once.
            throw new System.NotSupportedException();
        }
    }
}
