/*
 * Builds a one-way mapping from the statutory payment view entity to its projection. The mapping
 * is an expression tree rather than compiled code, so it can be composed into a LINQ query or
 * compiled by the caller. ToProjection copies each listed member across with no conversion or
 * calculation, and hands the caller's state to each projection's constructor. FromProjection
 * throws, so nothing flows back from a projection to the entity.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
    public class ViewEmployeeStatutoryProjectionMapping
        : BaseProjectionMapping<ViewEmployeeStatutoryEntity, ViewEmployeeStatutoryProjection>
    {
        /// <summary>
        /// The state argument is captured by the returned lambda, so every projection built from
        /// one call of this method shares that same state object.
        /// </summary>
        public override Expression<Func<ViewEmployeeStatutoryEntity, ViewEmployeeStatutoryProjection>> ToProjection(IState state)
        {
            // A projection member not assigned here keeps whatever the projection's constructor
            // gives it, so a member added to both types needs a line here too. The PrvYr rates and
            // weeks are copied as members of their own, beside the current ones.
            return (domainEntity) => new ViewEmployeeStatutoryProjection(state)
            {
                UID = domainEntity.UID,
				PaymentType = domainEntity.PaymentType,
				ManualPaymentFlag = domainEntity.ManualPaymentFlag,
				MatchingDate = domainEntity.MatchingDate,
				BabyDueDate = domainEntity.BabyDueDate,
				BabyDeliveredDate = domainEntity.BabyDeliveredDate,
				EndedWorkDate = domainEntity.EndedWorkDate,
				ReturnedWorkDate = domainEntity.ReturnedWorkDate,
				WeeksWorked = domainEntity.WeeksWorked,
				WeeksTradeDispute = domainEntity.WeeksTradeDispute,
				AverageWeeklyPay = domainEntity.AverageWeeklyPay,
				EvidenceReceivedFlag = domainEntity.EvidenceReceivedFlag,
				PrematureBirthFlag = domainEntity.PrematureBirthFlag,
				StartedBySicknessFlag = domainEntity.StartedBySicknessFlag,
				RecalcEntitlementFlag = domainEntity.RecalcEntitlementFlag,
				StandardPayRate = domainEntity.StandardPayRate,
				HigherPayRate = domainEntity.HigherPayRate,
				StandardPayWeeks = domainEntity.StandardPayWeeks,
				HigherPayWeeks = domainEntity.HigherPayWeeks,
				StandardPayRatePrvYr = domainEntity.StandardPayRatePrvYr,
				HigherPayRatePrvYr = domainEntity.HigherPayRatePrvYr,
				StandardPayWeeksPrvYr = domainEntity.StandardPayWeeksPrvYr,
				HigherPayWeeksPrvYr = domainEntity.HigherPayWeeksPrvYr,
				PaymentStartDate = domainEntity.PaymentStartDate,
				QualifyingWeek = domainEntity.QualifyingWeek,
				TotalPaidTD = domainEntity.TotalPaidTD,
				WeeksPaidTD = domainEntity.WeeksPaidTD,
				TotalRecoveredTD = domainEntity.TotalRecoveredTD,
				TotalCompensationTD = domainEntity.TotalCompensationTD,
				TotalToPay = domainEntity.TotalToPay,
				WeeksToPay = domainEntity.WeeksToPay,
				TotalToRecover = domainEntity.TotalToRecover,
				TotalCompensation = domainEntity.TotalCompensation,
				KITDays = domainEntity.KITDays,
				WeeksWorkedThisPeriod = domainEntity.WeeksWorkedThisPeriod,
				KITDaysThisPeriod = domainEntity.KITDaysThisPeriod,
				ShPPDeclaration = domainEntity.ShPPDeclaration,
				SPLiTDays = domainEntity.SPLiTDays,
				SPLiTDaysThisPeriod = domainEntity.SPLiTDaysThisPeriod,
				ShPPWeeksAvailable = domainEntity.ShPPWeeksAvailable,
				ShPPWeeksToTake = domainEntity.ShPPWeeksToTake,
				ShPPWeeksRecorded = domainEntity.ShPPWeeksRecorded,
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeeStatutoryProjection projectedEntity, ref ViewEmployeeStatutoryEntity domainEntity)
        {
            // Calls always fail with NotSupportedException and leave domainEntity as it was.
            throw new NotSupportedException();
        }
    }
}
