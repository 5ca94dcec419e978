/*
 * Holds one payment-type row as a flat set of settable values. The constructor passes state to the
 * base class, and Clone and GetHashCode both cover every declared property in the same order,
 * starting from the seed 37 in the hash. Unlike the deduction-type projection, its flags are
 * nullable integers, so code reading them must handle null as well as arbitrary integer values. A
 * new property is neither copied nor hashed until it is added to both methods.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewSelectedPaymentTypesProjection : BaseProjectedDomainEntity<ViewSelectedPaymentTypesIdentifier>
    {
        public ViewSelectedPaymentTypesProjection(IState state) : base(state) { }

        public override Type EntityType => typeof (ViewSelectedPaymentTypesEntity);
        
        public override object Clone()
		{
			// Creates the copy around the same State reference and assigns each property.
			// Value-typed and nullable fields are copied by value and strings share immutable
			// instances, so later edits to either object do not show in the other.
			return new ViewSelectedPaymentTypesProjection(State)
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
				AutoEnrolmentFlag = AutoEnrolmentFlag,
				BIKFlag = BIKFlag,
				PaymentType = PaymentType,
				TrivialReason = TrivialReason,
				UncrystallisedFundsFlag = UncrystallisedFundsFlag,
				DRFlag = DRFlag
			};
        }

        /// <summary>
        /// Feeds all properties, including BasePaymentRef, MultiplierDesc and the later flags,
        /// through Entity.Hash by ref in declaration order. State is not included, so only property
        /// values shape the result.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
	        Entity.Hash(ref hash, PaymentReference);
            Entity.Hash(ref hash, Status);
            Entity.Hash(ref hash, Description);
            Entity.Hash(ref hash, HrsNo);
            Entity.Hash(ref hash, RateAmt);
            Entity.Hash(ref hash, TaxFlag);
            Entity.Hash(ref hash, NICFlag);
            Entity.Hash(ref hash, PensnFlag);
            Entity.Hash(ref hash, CCAEOFlag);
            Entity.Hash(ref hash, CTAEOFlag);
            Entity.Hash(ref hash, OtherAttachFlag);
            Entity.Hash(ref hash, CustomReportOrder);
            Entity.Hash(ref hash, AVCFlag);
            Entity.Hash(ref hash, APCFlag);
            Entity.Hash(ref hash, IncludePensionableHoursFlag);
            Entity.Hash(ref hash, BatchOrderWeekly);
            Entity.Hash(ref hash, BatchOrderTwoWeekly);
            Entity.Hash(ref hash, BatchOrderFourWeekly);
            Entity.Hash(ref hash, BatchOrderMonthly);
            Entity.Hash(ref hash, AutoAdv);
            Entity.Hash(ref hash, HolidayAccrual);
            Entity.Hash(ref hash, ClearYE);
            Entity.Hash(ref hash, Inc12Week);
            Entity.Hash(ref hash, ERPays);
            Entity.Hash(ref hash, IncForVariance);
            Entity.Hash(ref hash, VarianceType);
            Entity.Hash(ref hash, VarianceAmount);
            Entity.Hash(ref hash, VarianceTypeText);
            Entity.Hash(ref hash, BasePaymentRef);
            Entity.Hash(ref hash, MultiplierDesc);
            Entity.Hash(ref hash, IncForTimesheets);
            Entity.Hash(ref hash, InclRateMinWage);
            Entity.Hash(ref hash, InclHoursMinWage);
            Entity.Hash(ref hash, MinWagePremium);
            Entity.Hash(ref hash, IncludeInSalarySacrifice);
            Entity.Hash(ref hash, AutoEnrolmentFlag);
            Entity.Hash(ref hash, BIKFlag);
            Entity.Hash(ref hash, PaymentType);
            Entity.Hash(ref hash, TrivialReason);
            Entity.Hash(ref hash, UncrystallisedFundsFlag);
            Entity.Hash(ref hash, DRFlag);
	
	        return hash;
        }
	/// <summary>
	/// Non-nullable Int32; it defaults to 0 until assigned, while every other numeric field here
	/// defaults to null.
	/// </summary>
	public virtual Int32 PaymentReference { get; set; }
	public virtual String Status { get; set; }
	public virtual String Description { get; set; }
	public virtual Double? HrsNo { get; set; }
	public virtual Double? RateAmt { get; set; }
	/// <summary>
	/// These flags are Int32? where the deduction-type projection uses Boolean, so a value can be
	/// null, 0, 1 or any other integer.
	/// </summary>
	public virtual Int32? TaxFlag { get; set; }
	public virtual Int32? NICFlag { get; set; }
	public virtual Int32? PensnFlag { get; set; }
	public virtual Int32? CCAEOFlag { get; set; }
	public virtual Int32? CTAEOFlag { get; set; }
	public virtual Int32? OtherAttachFlag { get; set; }
	public virtual Int16? CustomReportOrder { get; set; }
	public virtual Int32? AVCFlag { get; set; }
	public virtual Int32? APCFlag { get; set; }
	public virtual Int32? IncludePensionableHoursFlag { get; set; }
	public virtual Int16? BatchOrderWeekly { get; set; }
	public virtual Int16? BatchOrderTwoWeekly { get; set; }
	public virtual Int16? BatchOrderFourWeekly { get; set; }
	public virtual Int16? BatchOrderMonthly { get; set; }
	public virtual Int32? AutoAdv { get; set; }
	public virtual Int32? HolidayAccrual { get; set; }
	public virtual Int32? ClearYE { get; set; }
	public virtual Int32? Inc12Week { get; set; }
	public virtual Int16? ERPays { get; set; }
	public virtual Int32? IncForVariance { get; set; }
	public virtual Int32? VarianceType { get; set; }
	public virtual Double? VarianceAmount { get; set; }
	public virtual String VarianceTypeText { get; set; }
	/// <summary>
	/// BasePaymentRef and MultiplierDesc are independent values; nothing here checks that the
	/// referenced payment exists or that the description matches it.
	/// </summary>
	public virtual Int32? BasePaymentRef { get; set; }
	public virtual String MultiplierDesc { get; set; }
	public virtual Int32? IncForTimesheets { get; set; }
	public virtual Int32? InclRateMinWage { get; set; }
	public virtual Int32? InclHoursMinWage { get; set; }
	public virtual Int32? MinWagePremium { get; set; }
	public virtual Int32? IncludeInSalarySacrifice { get; set; }
	public virtual Int32? AutoEnrolmentFlag { get; set; }
	public virtual Int32? BIKFlag { get; set; }
	/// <summary>
	/// PaymentType and TrivialReason are Int16?, limited to -32768..32767 with null meaning not
	/// set.
	/// </summary>
	public virtual Int16? PaymentType { get; set; }
	public virtual Int16? TrivialReason { get; set; }
	public virtual Int32? UncrystallisedFundsFlag { get; set; }
	public virtual Int32? DRFlag { get; set; }
    }
}
