/*
 * Holds one statutory-payment record as a projection over ViewEmployeeStatutoryEntity, keyed by
 * ViewEmployeeStatutoryIdentifier through the generic base class, as a flat set of settable
 * properties that callers fill. Clone builds a new projection on the same IState and copies each
 * property across. GetHashCode folds the same properties, in the same order, into one int. The
 * property declarations, the Clone initializer and the Hash calls must stay in step: a property
 * missing from Clone is lost on copy, and one missing from GetHashCode has no effect on the hash.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using Interfaces;

    public class ViewEmployeeStatutoryProjection : BaseProjectedDomainEntity<ViewEmployeeStatutoryIdentifier>
    {
        /// <summary>
        /// Hands the caller's IState to the base and sets nothing else, so every nullable property
        /// starts as null, PaymentType as 0 and ShPPDeclaration as false until a caller assigns
        /// them.
        /// </summary>
        public ViewEmployeeStatutoryProjection(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Returns a fixed entity type, not one read from any property, so every instance of this
        /// projection reports the same type.
        /// </summary>
        public override Type EntityType => typeof(ViewEmployeeStatutoryEntity);

        /// <summary>
        /// PaymentType is a plain short rather than short?, so an unset value reads as 0 and cannot
        /// be told apart from a stored 0.
        /// </summary>
        public virtual short PaymentType { get; set; }

        /// <summary>
        /// The properties ending in Flag are int? rather than bool, so each carries null as a state
        /// of its own beside whatever integer is stored.
        /// </summary>
        public virtual int? ManualPaymentFlag { get; set; }

        public virtual DateTime? MatchingDate { get; set; }

        public virtual DateTime? BabyDueDate { get; set; }

        public virtual DateTime? BabyDeliveredDate { get; set; }

        public virtual DateTime? EndedWorkDate { get; set; }

        public virtual DateTime? ReturnedWorkDate { get; set; }

        public virtual short? WeeksWorked { get; set; }

        public virtual short? WeeksTradeDispute { get; set; }

        public virtual double? AverageWeeklyPay { get; set; }

        public virtual int? EvidenceReceivedFlag { get; set; }

        public virtual int? PrematureBirthFlag { get; set; }

        public virtual int? StartedBySicknessFlag { get; set; }

        public virtual int? RecalcEntitlementFlag { get; set; }

        public virtual double? StandardPayRate { get; set; }

        public virtual double? HigherPayRate { get; set; }

        public virtual short? StandardPayWeeks { get; set; }

        public virtual short? HigherPayWeeks { get; set; }

        /// <summary>
        /// The four PrvYr properties use the same types as StandardPayRate, HigherPayRate,
        /// StandardPayWeeks and HigherPayWeeks above and are held alongside them; nothing in this
        /// class derives one set from the other.
        /// </summary>
        public virtual double? StandardPayRatePrvYr { get; set; }

        public virtual double? HigherPayRatePrvYr { get; set; }

        public virtual short? StandardPayWeeksPrvYr { get; set; }

        public virtual short? HigherPayWeeksPrvYr { get; set; }

        public virtual DateTime? PaymentStartDate { get; set; }

        public virtual DateTime? QualifyingWeek { get; set; }

        /// <summary>
        /// The totals and week figures from here to TotalCompensation are double?, so WeeksPaidTD
        /// and WeeksToPay can hold fractional weeks, whereas the short? week counts above hold
        /// whole numbers only.
        /// </summary>
        public virtual double? TotalPaidTD { get; set; }

        public virtual double? WeeksPaidTD { get; set; }

        public virtual double? TotalRecoveredTD { get; set; }

        public virtual double? TotalCompensationTD { get; set; }

        public virtual double? TotalToPay { get; set; }

        public virtual double? WeeksToPay { get; set; }

        public virtual double? TotalToRecover { get; set; }

        public virtual double? TotalCompensation { get; set; }

        public virtual short? KITDays { get; set; }

        public virtual short? WeeksWorkedThisPeriod { get; set; }

        public virtual short? KITDaysThisPeriod { get; set; }

        /// <summary>
        /// ShPPDeclaration is a plain bool that defaults to false, so it has no null state to
        /// separate a value that was never set from an explicit false.
        /// </summary>
        public virtual bool ShPPDeclaration { get; set; }

        public virtual short? SPLiTDays { get; set; }

        public virtual short? SPLiTDaysThisPeriod { get; set; }

        public virtual short? ShPPWeeksAvailable { get; set; }

        public virtual short? ShPPWeeksToTake { get; set; }

        public virtual short? ShPPWeeksRecorded { get; set; }

        /// <summary>
        /// Builds a fresh projection on this instance's State and assigns each property from this
        /// one; the fields are nullable value types, short and bool, so the copy holds its own
        /// values, and a later change to either object does not show in the other. The return type
        /// is object, so callers cast the result back.
        /// </summary>
        public override object Clone()
        {
            return new ViewEmployeeStatutoryProjection(State)
                       {
                           PaymentType = PaymentType,
                           ManualPaymentFlag = ManualPaymentFlag,
                           MatchingDate = MatchingDate,
                           BabyDueDate = BabyDueDate,
                           BabyDeliveredDate = BabyDeliveredDate,
                           EndedWorkDate = EndedWorkDate,
                           ReturnedWorkDate = ReturnedWorkDate,
                           WeeksWorked = WeeksWorked,
                           WeeksTradeDispute = WeeksTradeDispute,
                           AverageWeeklyPay = AverageWeeklyPay,
                           EvidenceReceivedFlag = EvidenceReceivedFlag,
                           PrematureBirthFlag = PrematureBirthFlag,
                           StartedBySicknessFlag = StartedBySicknessFlag,
                           RecalcEntitlementFlag = RecalcEntitlementFlag,
                           StandardPayRate = StandardPayRate,
                           HigherPayRate = HigherPayRate,
                           StandardPayWeeks = StandardPayWeeks,
                           HigherPayWeeks = HigherPayWeeks,
                           StandardPayRatePrvYr = StandardPayRatePrvYr,
                           HigherPayRatePrvYr = HigherPayRatePrvYr,
                           StandardPayWeeksPrvYr = StandardPayWeeksPrvYr,
                           HigherPayWeeksPrvYr = HigherPayWeeksPrvYr,
                           PaymentStartDate = PaymentStartDate,
                           QualifyingWeek = QualifyingWeek,
                           TotalPaidTD = TotalPaidTD,
                           WeeksPaidTD = WeeksPaidTD,
                           TotalRecoveredTD = TotalRecoveredTD,
                           TotalCompensationTD = TotalCompensationTD,
                           TotalToPay = TotalToPay,
                           WeeksToPay = WeeksToPay,
                           TotalToRecover = TotalToRecover,
                           TotalCompensation = TotalCompensation,
                           KITDays = KITDays,
                           WeeksWorkedThisPeriod = WeeksWorkedThisPeriod,
                           KITDaysThisPeriod = KITDaysThisPeriod,
                           ShPPDeclaration = ShPPDeclaration,
                           SPLiTDays = SPLiTDays,
                           SPLiTDaysThisPeriod = SPLiTDaysThisPeriod,
                           ShPPWeeksAvailable = ShPPWeeksAvailable,
                           ShPPWeeksToTake = ShPPWeeksToTake,
                           ShPPWeeksRecorded = ShPPWeeksRecorded
                       };
        }

        /// <summary>
        /// Starts from 37 and passes the running value by ref to the base Hash once per property,
        /// in declaration order, so each call works on the result of the one before. Only these
        /// properties are passed to Hash here; State, EntityType and the identifier are not.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Hash(ref hash, PaymentType);
            Hash(ref hash, ManualPaymentFlag);
            Hash(ref hash, MatchingDate);
            Hash(ref hash, BabyDueDate);
            Hash(ref hash, BabyDeliveredDate);
            Hash(ref hash, EndedWorkDate);
            Hash(ref hash, ReturnedWorkDate);
            Hash(ref hash, WeeksWorked);
            Hash(ref hash, WeeksTradeDispute);
            Hash(ref hash, AverageWeeklyPay);
            Hash(ref hash, EvidenceReceivedFlag);
            Hash(ref hash, PrematureBirthFlag);
            Hash(ref hash, StartedBySicknessFlag);
            Hash(ref hash, RecalcEntitlementFlag);
            Hash(ref hash, StandardPayRate);
            Hash(ref hash, HigherPayRate);
            Hash(ref hash, StandardPayWeeks);
            Hash(ref hash, HigherPayWeeks);
            Hash(ref hash, StandardPayRatePrvYr);
            Hash(ref hash, HigherPayRatePrvYr);
            Hash(ref hash, StandardPayWeeksPrvYr);
            Hash(ref hash, HigherPayWeeksPrvYr);
            Hash(ref hash, PaymentStartDate);
            Hash(ref hash, QualifyingWeek);
            Hash(ref hash, TotalPaidTD);
            Hash(ref hash, WeeksPaidTD);
            Hash(ref hash, TotalRecoveredTD);
            Hash(ref hash, TotalCompensationTD);
            Hash(ref hash, TotalToPay);
            Hash(ref hash, WeeksToPay);
            Hash(ref hash, TotalToRecover);
            Hash(ref hash, TotalCompensation);
            Hash(ref hash, KITDays);
            Hash(ref hash, WeeksWorkedThisPeriod);
            Hash(ref hash, KITDaysThisPeriod);
            Hash(ref hash, ShPPDeclaration);
            Hash(ref hash, SPLiTDays);
            Hash(ref hash, SPLiTDaysThisPeriod);
            Hash(ref hash, ShPPWeeksAvailable);
            Hash(ref hash, ShPPWeeksToTake);
            Hash(ref hash, ShPPWeeksRecorded);

            return hash;
        }
    }
}
