/*
 * Defines a one-way mapping from the deduction-type entity to its projection. ToProjection yields
 * an expression that copies 33 properties straight across by name, from the flags and batch orders
 * to the variance and minimum-wage settings, and FromProjection refuses the reverse.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices.Projections
{
/// <summary>
/// Projection mapping for ViewDeductionTypes.
/// </summary>
    public class ViewDeductionTypesProjectionMapping : BaseProjectionMapping<ViewDeductionTypesEntity, ViewDeductionTypesProjection>
    {
        #region Overrides of BaseProjectionMapping<T,T2>

        /// <summary>
        /// Returning an expression lets the caller either compile the mapping for in-memory use or
        /// pass it into a LINQ query. The state argument is captured, so one returned expression
        /// stamps the same state object onto each projection.
        /// </summary>
        public override Expression<Func<ViewDeductionTypesEntity, ViewDeductionTypesProjection>> ToProjection(IState state)
        {
            // No value is derived here: VarianceTypeText is copied as-is beside VarianceType
            // rather than computed from it, so the two agree only if the entity already keeps them
            // in step. A new entity property reaches the projection only once it is added to this
            // initializer. If this is compiled and run on a null entity, it throws at the first
            // member read.
            return domainEntity => new ViewDeductionTypesProjection(state) 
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
                AutoenrolmentFlag = domainEntity.AutoenrolmentFlag,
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
                IncForTimesheets = domainEntity.IncForTimesheets

            };
        }

        #endregion

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewDeductionTypesProjection projectedEntity, ref ViewDeductionTypesEntity domainEntity)
        {
            // The throw precedes any use of its arguments, so the ref entity always comes back
            // unchanged.
            throw new NotSupportedException();
        }
    }

}
