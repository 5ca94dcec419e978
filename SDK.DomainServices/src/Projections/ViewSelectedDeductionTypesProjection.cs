/*
 * Holds one deduction-type row as a flat set of settable values that can be copied and hashed. The
 * constructor hands the supplied state to the base class, and every property starts at its type
 * default (0, false or null) until a caller assigns it. Clone and GetHashCode both walk every
 * declared property in the same order. A property added to the class is neither carried to copies
 * nor reflected in the hash until it is listed in both methods.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewSelectedDeductionTypesProjection : BaseProjectedDomainEntity<ViewSelectedDeductionTypesIdentifier>
    {
        /// <summary>
        /// Only forwards the state; no property is set here, so DednReference starts at 0, the
        /// Boolean flags at false, and the strings and nullable values at null.
        /// </summary>
        public ViewSelectedDeductionTypesProjection(IState state) : base(state) { }

        /// <summary>
        /// The returned type is fixed for the class and does not depend on any property value of
        /// the instance.
        /// </summary>
        public override Type EntityType => typeof (ViewSelectedDeductionTypesEntity);
        
        /// <summary>
        /// Builds a new projection around the same State reference and assigns each property by
        /// plain assignment. Nullable numbers are copied by value and strings share their immutable
        /// instances, so later setting a property on either object leaves the other unchanged.
        /// </summary>
        public override object Clone()
		{
			return new ViewSelectedDeductionTypesProjection(State)
			{
				DednReference = DednReference,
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
				InclRateMinWage = InclRateMinWage,
				InclHoursMinWage = InclHoursMinWage,
				IncForTimesheets = IncForTimesheets,
				AutoEnrolmentFlag = AutoEnrolmentFlag
			};
        }

        /// <summary>
        /// Starts from the seed 37 and passes the running value by ref through Entity.Hash once per
        /// property, in declaration order. State and object identity are not fed in, so two
        /// separate instances with the same listed values go through identical calls. Changing any
        /// listed property while the object sits in a hash-based collection changes the value this
        /// returns.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
	        Entity.Hash(ref hash, DednReference);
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
            Entity.Hash(ref hash, InclRateMinWage);
            Entity.Hash(ref hash, InclHoursMinWage);
            Entity.Hash(ref hash, IncForTimesheets);
            Entity.Hash(ref hash, AutoEnrolmentFlag);
	
	        return hash;
        }
	/// <summary>
	/// Non-nullable, so a fresh instance reports 0 rather than null until a reference is assigned.
	/// </summary>
	public virtual Int32 DednReference { get; set; }
	public virtual String Status { get; set; }
	public virtual String Description { get; set; }
	/// <summary>
	/// Nullable doubles, so null (no value) stays distinct from 0.0 in both Clone and GetHashCode.
	/// </summary>
	public virtual Double? HrsNo { get; set; }
	public virtual Double? RateAmt { get; set; }
	/// <summary>
	/// Plain Boolean flags here cannot be null and default to false.
	/// </summary>
	public virtual Boolean TaxFlag { get; set; }
	public virtual Boolean NICFlag { get; set; }
	public virtual Boolean PensnFlag { get; set; }
	public virtual Boolean CCAEOFlag { get; set; }
	public virtual Boolean CTAEOFlag { get; set; }
	public virtual Boolean OtherAttachFlag { get; set; }
	/// <summary>
	/// Int16? limits these ordering values to -32768..32767, with null meaning no order set.
	/// </summary>
	public virtual Int16? CustomReportOrder { get; set; }
	public virtual Boolean AVCFlag { get; set; }
	/// <summary>
	/// Unlike the Boolean flags, this one and AutoEnrolmentFlag are Int32?, so they can hold null
	/// or any integer rather than just two states.
	/// </summary>
	public virtual Int32? APCFlag { get; set; }
	public virtual Int32? IncludePensionableHoursFlag { get; set; }
	public virtual Int16? BatchOrderWeekly { get; set; }
	public virtual Int16? BatchOrderTwoWeekly { get; set; }
	public virtual Int16? BatchOrderFourWeekly { get; set; }
	public virtual Int16? BatchOrderMonthly { get; set; }
	public virtual Boolean AutoAdv { get; set; }
	public virtual Boolean HolidayAccrual { get; set; }
	public virtual Boolean ClearYE { get; set; }
	public virtual Boolean Inc12Week { get; set; }
	public virtual Int16? ERPays { get; set; }
	public virtual Boolean IncForVariance { get; set; }
	public virtual Int32? VarianceType { get; set; }
	public virtual Double? VarianceAmount { get; set; }
	/// <summary>
	/// Stored and hashed independently of VarianceType; nothing in this class keeps the two
	/// consistent.
	/// </summary>
	public virtual String VarianceTypeText { get; set; }
	public virtual Boolean InclRateMinWage { get; set; }
	public virtual Boolean InclHoursMinWage { get; set; }
	public virtual Boolean IncForTimesheets { get; set; }
	public virtual Int32? AutoEnrolmentFlag { get; set; }
    }
}
