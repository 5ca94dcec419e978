/*
 * Holds one record of the payment-types view as a projection over an IState, with forty-one
 * properties that Clone and GetHashCode both walk in declaration order. The constructor only hands
 * the state to BaseProjectedDomainEntity. EntityType names ViewPaymentTypesEntity as the matching
 * entity type. Clone builds a new projection on the same State with every property copied across.
 * GetHashCode seeds a running value and feeds each property to the base class's Hash, so a new
 * property has to be added in three places: the property list, the Clone initialiser and the hash
 * sequence.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewPaymentTypesProjection : BaseProjectedDomainEntity<ViewPaymentTypesIdentifier>
    {
        /// <summary>
        /// Does nothing itself: the base constructor receives the state, and Clone later reads it
        /// back through State to build its copy.
        /// </summary>
        public ViewPaymentTypesProjection(IState state) : base(state)
        {
        }

        /// <summary>
        /// Tells the base machinery which entity type this projection stands for. The value is
        /// fixed for the class and never depends on the instance's property values.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof (ViewPaymentTypesEntity); }
        }

        /// <summary>
        /// Produces a member-wise copy. Value-type properties are copied, and string properties
        /// share their references, which is harmless because .NET strings are immutable. The new
        /// instance gets the same State reference, not a new one. Any property left out of the
        /// initialiser would come back on the clone at its default of 0 or null.
        /// </summary>
        public override object Clone()
        {
            return new ViewPaymentTypesProjection(State)
            {
	            PaymentReference = PaymentReference,
                Status = Status,
                Description = Description,
                HrsNo = HrsNo,
                RateAmt = RateAmt,
                TaxFlag = TaxFlag,
                NICFlag = NICFlag,
                PensnFlag = PensnFlag,
                CCAEOFlag = CCAEOFlag,
                CTAEOFlag = CTAEOFlag,
                OtherAttachFlag = OtherAttachFlag,
                CustomReportOrder = CustomReportOrder,
                AVCFlag = AVCFlag,
                APCFlag = APCFlag,
                IncludePensionableHoursFlag = IncludePensionableHoursFlag,
                AutoenrolmentFlag = AutoenrolmentFlag,
                BatchOrderWeekly = BatchOrderWeekly,
                BatchOrderTwoWeekly = BatchOrderTwoWeekly,
                BatchOrderFourWeekly = BatchOrderFourWeekly,
                BatchOrderMonthly = BatchOrderMonthly,
                AutoAdv = AutoAdv,
                HolidayAccrual = HolidayAccrual,
                ClearYE = ClearYE,
                Inc12Week = Inc12Week,
                ERPays = ERPays,
                IncForVariance = IncForVariance,
                VarianceType = VarianceType,
                VarianceAmount = VarianceAmount,
                VarianceTypeText = VarianceTypeText,
                BasePaymentRef = BasePaymentRef,
                MultiplierDesc = MultiplierDesc,
                IncForTimesheets = IncForTimesheets,
                InclRateMinWage = InclRateMinWage,
                InclHoursMinWage = InclHoursMinWage,
                MinWagePremium = MinWagePremium,
                IncludeInSalarySacrifice = IncludeInSalarySacrifice,
                BIKFlag = BIKFlag,
                PaymentType = PaymentType,
                TrivialReason = TrivialReason,
                UncrystallisedFundsFlag = UncrystallisedFundsFlag,
                DRFlag = DRFlag
            };
        }

        /// <summary>
        /// Starts from 37 and passes the running value by reference to Hash once per property, so
        /// each call works on the result of the one before. How a single value, null included, is
        /// mixed in is up to Hash in the base class. Two instances with all properties equal make
        /// the same sequence of calls and so get the same hash. A property missing from this list
        /// has no effect on the result.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

	        Hash(ref hash, PaymentReference);
            Hash(ref hash, Status);
            Hash(ref hash, Description);
            Hash(ref hash, HrsNo);
            Hash(ref hash, RateAmt);
            Hash(ref hash, TaxFlag);
            Hash(ref hash, NICFlag);
            Hash(ref hash, PensnFlag);
            Hash(ref hash, CCAEOFlag);
            Hash(ref hash, CTAEOFlag);
            Hash(ref hash, OtherAttachFlag);
            Hash(ref hash, CustomReportOrder);
            Hash(ref hash, AVCFlag);
            Hash(ref hash, APCFlag);
            Hash(ref hash, IncludePensionableHoursFlag);
            Hash(ref hash, AutoenrolmentFlag);
            Hash(ref hash, BatchOrderWeekly);
            Hash(ref hash, BatchOrderTwoWeekly);
            Hash(ref hash, BatchOrderFourWeekly);
            Hash(ref hash, BatchOrderMonthly);
            Hash(ref hash, AutoAdv);
            Hash(ref hash, HolidayAccrual);
            Hash(ref hash, ClearYE);
            Hash(ref hash, Inc12Week);
            Hash(ref hash, ERPays);
            Hash(ref hash, IncForVariance);
            Hash(ref hash, VarianceType);
            Hash(ref hash, VarianceAmount);
            Hash(ref hash, VarianceTypeText);
            Hash(ref hash, BasePaymentRef);
            Hash(ref hash, MultiplierDesc);
            Hash(ref hash, IncForTimesheets);
            Hash(ref hash, InclRateMinWage);
            Hash(ref hash, InclHoursMinWage);
            Hash(ref hash, MinWagePremium);
            Hash(ref hash, IncludeInSalarySacrifice);
            Hash(ref hash, BIKFlag);
            Hash(ref hash, PaymentType);
            Hash(ref hash, TrivialReason);
            Hash(ref hash, UncrystallisedFundsFlag);
            Hash(ref hash, DRFlag);

            return hash;
        }

        /// <summary>
        /// The only non-nullable property, so on a fresh instance it is copied and hashed as 0
        /// rather than null.
        /// </summary>
        public virtual int PaymentReference { get; set; }
        public virtual string Status { get; set; }
        public virtual string Description { get; set; }
        public virtual double? HrsNo { get; set; }
        public virtual double? RateAmt { get; set; }
        /// <summary>
        /// The flag-style fields are nullable int, so null (no value) stays distinct from 0 through
        /// Clone and into the Hash calls.
        /// </summary>
        public virtual int? TaxFlag { get; set; }
        public virtual int? NICFlag { get; set; }
        public virtual int? PensnFlag { get; set; }
        public virtual int? CCAEOFlag { get; set; }
        public virtual int? CTAEOFlag { get; set; }
        public virtual int? OtherAttachFlag { get; set; }
        /// <summary>
        /// The order and batch-order fields are short?, and a clone keeps that narrower type and
        /// its null state unchanged.
        /// </summary>
        public virtual short? CustomReportOrder { get; set; }
        public virtual int? AVCFlag { get; set; }
        public virtual int? APCFlag { get; set; }
        public virtual int? IncludePensionableHoursFlag { get; set; }
        public virtual int? AutoenrolmentFlag { get; set; }
        public virtual short? BatchOrderWeekly { get; set; }
        public virtual short? BatchOrderTwoWeekly { get; set; }
        public virtual short? BatchOrderFourWeekly { get; set; }
        public virtual short? BatchOrderMonthly { get; set; }
        public virtual int? AutoAdv { get; set; }
        public virtual int? HolidayAccrual { get; set; }
        public virtual int? ClearYE { get; set; }
        public virtual int? Inc12Week { get; set; }
        public virtual short? ERPays { get; set; }
        public virtual int? IncForVariance { get; set; }
        public virtual int? VarianceType { get; set; }
        /// <summary>
        /// The amount fields are nullable doubles and are copied by value, so changing one on a
        /// clone leaves the original untouched.
        /// </summary>
        public virtual double? VarianceAmount { get; set; }
        public virtual string VarianceTypeText { get; set; }
        public virtual int? BasePaymentRef { get; set; }
        public virtual string MultiplierDesc { get; set; }
        public virtual int? IncForTimesheets { get; set; }
        public virtual int? InclRateMinWage { get; set; }
        public virtual int? InclHoursMinWage { get; set; }
        public virtual int? MinWagePremium { get; set; }
        public virtual int? IncludeInSalarySacrifice { get; set; }
        public virtual int? BIKFlag { get; set; }
        public virtual short? PaymentType { get; set; }
        public virtual short? TrivialReason { get; set; }
        public virtual int? UncrystallisedFundsFlag { get; set; }
        public virtual int? DRFlag { get; set; }
    }
}
