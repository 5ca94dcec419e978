/*
 * Carries a flat set of payment values (numbers, flags, a date and text) tied to
 * ViewEmployeePaymentsEntity through EntityType and typed by ViewEmployeePaymentsIdentifier
 * through the generic base. Clone and GetHashCode both walk the full property list, so together
 * they define what counts as this projection's value. Each instance is built around an IState that
 * goes to the base constructor, and Clone passes the current State on to the copy. Beyond copying
 * and hashing, the class adds no behaviour of its own.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using LinqSpecs;
    using Interfaces;
	
	/// <summary>
	/// Derives from BaseProjectedDomainEntity with the identifier type as the generic argument. The
	/// base supplies the State property and the Hash helper used below.
	/// </summary>
	public class ViewEmployeePaymentsProjection : BaseProjectedDomainEntity<ViewEmployeePaymentsIdentifier>
	{
	    /// <summary>
	    /// Does no work of its own, so whatever the base does with state applies to every instance,
	    /// including the ones Clone creates.
	    /// </summary>
	    public ViewEmployeePaymentsProjection(IState state) : base(state)
	    {
	    }

        /// <summary>
        /// Overrides the base's type lookup so code that holds only the base type can see which
        /// entity class this projection maps to. It returns the same Type object on every call.
        /// </summary>
        public override System.Type EntityType
        {
            get { return typeof(ViewEmployeePaymentsEntity); }
        }

        /// <summary>
        /// Builds a new projection on the same State and copies every property declared in this
        /// class by plain assignment. Each property is a value type, a nullable value type or a
        /// string, so the copy holds equal values and later setter calls on either object do not
        /// affect the other. A property added to the class must also be added here, or clones
        /// silently drop it.
        /// </summary>
        public override Object Clone()
        {
		    return new ViewEmployeePaymentsProjection(State)
            {
                PaymentReference = PaymentReference,
                DefaultHrsNo = DefaultHrsNo,
                DefaultRateAmt = DefaultRateAmt,
                HrsNoCur = HrsNoCur,
                HrsNoHol = HrsNoHol,
                RateAmtCur = RateAmtCur,
                RateAmtHol = RateAmtHol,
                AmtCur = AmtCur,
                AmtHol = AmtHol,
                AmtTotal = AmtTotal,
                DefaultFactorMultiplier = DefaultFactorMultiplier,
                FactorMultiplierCur = FactorMultiplierCur,
                FactorMultiplierHol = FactorMultiplierHol,
                InUse = InUse,
                RateAmtPreAdjust = RateAmtPreAdjust,
                ValueTD = ValueTD,
                EndOfTaxYear = EndOfTaxYear,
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
                IncludeInSalarySacrifice = IncludeInSalarySacrifice,
                BIKFlag = BIKFlag,
                PaymentType = PaymentType,
                TrivialReason = TrivialReason,
                UncrystallisedFundsFlag = UncrystallisedFundsFlag,
                DRFlag = DRFlag

		    };
        }

        /// <summary>
        /// Seeds the hash with 37 and feeds each property, in declaration order, through the
        /// inherited Hash helper, which updates the running value through its ref argument. The
        /// result depends on every property value, so changing any property while the object is a
        /// key in a hash-based set or dictionary makes later lookups miss it. Keep this list in
        /// step with Clone and with the property declarations.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

            // PaymentReference is a plain int, so it always has a value, which is 0 if it was
            // never set.
            Hash(ref hash, this.PaymentReference);
            Hash(ref hash, this.DefaultHrsNo);
            Hash(ref hash, this.DefaultRateAmt);
            Hash(ref hash, this.HrsNoCur);
            Hash(ref hash, this.HrsNoHol);
            Hash(ref hash, this.RateAmtCur);
            Hash(ref hash, this.RateAmtHol);
            Hash(ref hash, this.AmtCur);
            Hash(ref hash, this.AmtHol);
            Hash(ref hash, this.AmtTotal);
            Hash(ref hash, this.DefaultFactorMultiplier);
            Hash(ref hash, this.FactorMultiplierCur);
            Hash(ref hash, this.FactorMultiplierHol);
            Hash(ref hash, this.InUse);
            Hash(ref hash, this.RateAmtPreAdjust);
            Hash(ref hash, this.ValueTD);
            Hash(ref hash, this.EndOfTaxYear);
            Hash(ref hash, this.Status);
            Hash(ref hash, this.Description);
            Hash(ref hash, this.HrsNo);
            Hash(ref hash, this.RateAmt);
            Hash(ref hash, this.TaxFlag);
            Hash(ref hash, this.NICFlag);
            Hash(ref hash, this.PensnFlag);
            Hash(ref hash, this.CCAEOFlag);
            Hash(ref hash, this.CTAEOFlag);
            Hash(ref hash, this.OtherAttachFlag);
            Hash(ref hash, this.CustomReportOrder);
            Hash(ref hash, this.AVCFlag);
            Hash(ref hash, this.APCFlag);
            Hash(ref hash, this.IncludePensionableHoursFlag);
            Hash(ref hash, this.BatchOrderWeekly);
            Hash(ref hash, this.BatchOrderTwoWeekly);
            Hash(ref hash, this.BatchOrderFourWeekly);
            Hash(ref hash, this.BatchOrderMonthly);
            Hash(ref hash, this.AutoAdv);
            Hash(ref hash, this.HolidayAccrual);
            Hash(ref hash, this.ClearYE);
            Hash(ref hash, this.Inc12Week);
            Hash(ref hash, this.ERPays);
            Hash(ref hash, this.IncForVariance);
            Hash(ref hash, this.VarianceType);
            Hash(ref hash, this.VarianceAmount);
            Hash(ref hash, this.VarianceTypeText);
            Hash(ref hash, this.BasePaymentRef);
            Hash(ref hash, this.MultiplierDesc);
            Hash(ref hash, this.IncForTimesheets);
            Hash(ref hash, this.IncludeInSalarySacrifice);
            Hash(ref hash, this.BIKFlag);
            Hash(ref hash, this.PaymentType);
            Hash(ref hash, this.TrivialReason);
            Hash(ref hash, this.UncrystallisedFundsFlag);
            Hash(ref hash, this.DRFlag);

            return hash;
        }

		/// <summary>
		/// This is the only non-nullable value-type property in the class, so a new instance starts
		/// at 0 here, and Clone copies and GetHashCode hashes that default like any real value.
		/// </summary>
		public virtual int PaymentReference { get; set; } 

		/// <summary>
		/// The nullable numeric properties, like this one, can hold null as well as any double, and
		/// Clone carries a null across unchanged.
		/// </summary>
		public virtual double? DefaultHrsNo { get; set; } 

		public virtual double? DefaultRateAmt { get; set; } 

		public virtual double? HrsNoCur { get; set; } 

		public virtual double? HrsNoHol { get; set; } 

		public virtual double? RateAmtCur { get; set; } 

		public virtual double? RateAmtHol { get; set; } 

		public virtual double? AmtCur { get; set; } 

		public virtual double? AmtHol { get; set; } 

		public virtual double? AmtTotal { get; set; } 

		public virtual double? DefaultFactorMultiplier { get; set; } 

		public virtual double? FactorMultiplierCur { get; set; } 

		public virtual double? FactorMultiplierHol { get; set; } 

		public virtual int? InUse { get; set; } 

		public virtual double? RateAmtPreAdjust { get; set; } 

		public virtual double? ValueTD { get; set; } 

		public virtual DateTime? EndOfTaxYear { get; set; } 

		/// <summary>
		/// Status, Description, VarianceTypeText and MultiplierDesc are the only text properties.
		/// Clone copies only the reference, which is enough because strings cannot be changed in
		/// place.
		/// </summary>
		public virtual string Status { get; set; } 

		public virtual string Description { get; set; } 

		public virtual double? HrsNo { get; set; } 

		public virtual double? RateAmt { get; set; } 

		public virtual int? TaxFlag { get; set; } 

		public virtual int? NICFlag { get; set; } 

		public virtual int? PensnFlag { get; set; } 

		public virtual int? CCAEOFlag { get; set; } 

		public virtual int? CTAEOFlag { get; set; } 

		public virtual int? OtherAttachFlag { get; set; } 

		/// <summary>
		/// CustomReportOrder, the four BatchOrder properties, ERPays, PaymentType and TrivialReason
		/// are short?, so they cannot store values outside -32768 to 32767.
		/// </summary>
		public virtual short? CustomReportOrder { get; set; } 

		public virtual int? AVCFlag { get; set; } 

		public virtual int? APCFlag { get; set; } 

		public virtual int? IncludePensionableHoursFlag { get; set; } 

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

		public virtual double? VarianceAmount { get; set; } 

		public virtual string VarianceTypeText { get; set; } 

		public virtual int? BasePaymentRef { get; set; } 

		public virtual string MultiplierDesc { get; set; } 

		public virtual int? IncForTimesheets { get; set; } 

		public virtual int? IncludeInSalarySacrifice { get; set; } 

		public virtual int? BIKFlag { get; set; } 

		public virtual short? PaymentType { get; set; } 

		public virtual short? TrivialReason { get; set; } 

		public virtual int? UncrystallisedFundsFlag { get; set; } 

		public virtual int? DRFlag { get; set; }
	}
}
