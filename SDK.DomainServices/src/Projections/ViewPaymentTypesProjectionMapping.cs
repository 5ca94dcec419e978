/*
 * Maps a payment type entity onto its projection by building a LINQ expression that copies each
 * listed entity field into the projection property of the same name. The expression captures the
 * state passed in, so every projection it produces is constructed with that same state object;
 * whatever consumes the mapping can compile the tree or hand it to a query provider.
 */
namespace SDK.DomainServices.Projections
{
    #region Using Directives

using System.Linq.Expressions;

using Interfaces;

using DomainServices;

using CrossCutting;

    #endregion Using Directives

    /// <summary>
    /// Binds the payment type entity and its projection as the generic arguments of the base
    /// mapping, and supplies the direction from entity to projection.
    /// </summary>
    public class ViewPaymentTypesProjectionMapping : BaseProjectionMapping<ViewPaymentTypesEntity, ViewPaymentTypesProjection>
    {
        /// <summary>
        /// Returns an expression tree rather than a delegate, so the copy can be inspected or
        /// translated as well as run; the state argument is captured by the lambda's closure.
        /// </summary>
        public override Expression<System.Func<ViewPaymentTypesEntity, ViewPaymentTypesProjection>> ToProjection(IState state)
        {
            // Only member assignments inside an object initializer appear here, because an
            // expression lambda cannot hold a statement body; a property added to the projection
            // but not listed below keeps its default value after mapping.
            return domainEntity => new ViewPaymentTypesProjection(state)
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
				BasePaymentRef = domainEntity.BasePaymentRef,
				MultiplierDesc = domainEntity.MultiplierDesc,
				IncForTimesheets = domainEntity.IncForTimesheets,
				InclRateMinWage = domainEntity.InclRateMinWage,
				InclHoursMinWage = domainEntity.InclHoursMinWage,
				MinWagePremium = domainEntity.MinWagePremium,
				IncludeInSalarySacrifice = domainEntity.IncludeInSalarySacrifice,
				BIKFlag = domainEntity.BIKFlag,
				PaymentType = domainEntity.PaymentType,
				TrivialReason = domainEntity.TrivialReason,
				UncrystallisedFundsFlag = domainEntity.UncrystallisedFundsFlag,
				DRFlag = domainEntity.DRFlag
			};
        }

        public override void FromProjection(ViewPaymentTypesProjection projectedEntity, ref ViewPaymentTypesEntity domainEntity)
        {
            throw new System.NotImplementedException();			
        }
     }
} // EoN ViewPaymentTypesProjectionMapping.cs
