/*
 * Holds one holiday-scheme row as a flat set of settable values. It follows the same pattern as
 * the other projections: the constructor passes state to the base class, Clone copies every
 * declared property onto a new instance that shares that State, and GetHashCode folds every
 * property from the seed 37 through Entity.Hash. Apart from HolReference and PriorityOrder, the
 * numeric fields are nullable, so null marks an unset value. New properties must be listed in both
 * Clone and GetHashCode to be copied and hashed.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewSelectedHolidaySchemesProjection : BaseProjectedDomainEntity<ViewSelectedHolidaySchemesIdentifier>
    {
        public ViewSelectedHolidaySchemesProjection(IState state) : base(state) { }

        public override Type EntityType => typeof (ViewSelectedHolidaySchemesEntity);
        
        /// <summary>
        /// Each assignment copies a value or string reference, so the copy can be edited without
        /// affecting the original; only the State object is shared between them.
        /// </summary>
        public override object Clone()
		{
			return new ViewSelectedHolidaySchemesProjection(State)
			{
				HolReference = HolReference,
				HolDescription = HolDescription,
				MaxDays = MaxDays,
				MinMths = MinMths,
				DaysCFFlag = DaysCFFlag,
				AccrualMethod = AccrualMethod,
				IncludeStartPrdFlag = IncludeStartPrdFlag,
				IncludeCurrentPrdFlag = IncludeCurrentPrdFlag,
				ShowWarningFlag = ShowWarningFlag,
				DaysAdvFlag = DaysAdvFlag,
				PatternStartDate = PatternStartDate,
				AccrueMethod = AccrueMethod,
				DefaultValue = DefaultValue,
				SchemeFundedByEE = SchemeFundedByEE,
				DeductFromGross = DeductFromGross,
				IncludeHolidayPay = IncludeHolidayPay,
				AccrueMethodText = AccrueMethodText,
				PensnFlag = PensnFlag,
				AVCFlag = AVCFlag,
				APCFlag = APCFlag,
				AutoenrolmentFlag = AutoenrolmentFlag,
				CCAEOFlag = CCAEOFlag,
				CTAEOFlag = CTAEOFlag,
				OtherAttachFlag = OtherAttachFlag,
				IncludeNatHols = IncludeNatHols,
				EntitlementPeriod = EntitlementPeriod,
				SchemeType = SchemeType,
				AverageWeeks = AverageWeeks,
				PriorToType = PriorToType,
				SchemeStartDateType = SchemeStartDateType,
				PriorityOrder = PriorityOrder,
				SunToSatPattern = SunToSatPattern
			};
        }

        /// <summary>
        /// The running hash is passed by ref so each Entity.Hash call can update it; the order
        /// matches the declaration order below, and no State data enters the result.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
	        Entity.Hash(ref hash, HolReference);
            Entity.Hash(ref hash, HolDescription);
            Entity.Hash(ref hash, MaxDays);
            Entity.Hash(ref hash, MinMths);
            Entity.Hash(ref hash, DaysCFFlag);
            Entity.Hash(ref hash, AccrualMethod);
            Entity.Hash(ref hash, IncludeStartPrdFlag);
            Entity.Hash(ref hash, IncludeCurrentPrdFlag);
            Entity.Hash(ref hash, ShowWarningFlag);
            Entity.Hash(ref hash, DaysAdvFlag);
            Entity.Hash(ref hash, PatternStartDate);
            Entity.Hash(ref hash, AccrueMethod);
            Entity.Hash(ref hash, DefaultValue);
            Entity.Hash(ref hash, SchemeFundedByEE);
            Entity.Hash(ref hash, DeductFromGross);
            Entity.Hash(ref hash, IncludeHolidayPay);
            Entity.Hash(ref hash, AccrueMethodText);
            Entity.Hash(ref hash, PensnFlag);
            Entity.Hash(ref hash, AVCFlag);
            Entity.Hash(ref hash, APCFlag);
            Entity.Hash(ref hash, AutoenrolmentFlag);
            Entity.Hash(ref hash, CCAEOFlag);
            Entity.Hash(ref hash, CTAEOFlag);
            Entity.Hash(ref hash, OtherAttachFlag);
            Entity.Hash(ref hash, IncludeNatHols);
            Entity.Hash(ref hash, EntitlementPeriod);
            Entity.Hash(ref hash, SchemeType);
            Entity.Hash(ref hash, AverageWeeks);
            Entity.Hash(ref hash, PriorToType);
            Entity.Hash(ref hash, SchemeStartDateType);
            Entity.Hash(ref hash, PriorityOrder);
            Entity.Hash(ref hash, SunToSatPattern);
	
	        return hash;
        }
	/// <summary>
	/// Non-nullable Int16, so an instance whose reference was never set reports 0.
	/// </summary>
	public virtual Int16 HolReference { get; set; }
	public virtual String HolDescription { get; set; }
	public virtual Double? MaxDays { get; set; }
	public virtual Double? MinMths { get; set; }
	public virtual Int32? DaysCFFlag { get; set; }
	/// <summary>
	/// AccrualMethod (string), AccrueMethod (Int32?) and AccrueMethodText (string) are three
	/// separate properties, each copied and hashed on its own.
	/// </summary>
	public virtual String AccrualMethod { get; set; }
	public virtual Int32? IncludeStartPrdFlag { get; set; }
	public virtual Int32? IncludeCurrentPrdFlag { get; set; }
	public virtual Int32? ShowWarningFlag { get; set; }
	public virtual Int32? DaysAdvFlag { get; set; }
	/// <summary>
	/// Nullable, so a scheme without a pattern start date holds null rather than DateTime.MinValue.
	/// </summary>
	public virtual DateTime? PatternStartDate { get; set; }
	public virtual Int32? AccrueMethod { get; set; }
	public virtual Double? DefaultValue { get; set; }
	public virtual Int32? SchemeFundedByEE { get; set; }
	public virtual Int32? DeductFromGross { get; set; }
	public virtual Int32? IncludeHolidayPay { get; set; }
	public virtual String AccrueMethodText { get; set; }
	/// <summary>
	/// Flags in this projection are Int32? rather than Boolean, giving null as a third state
	/// besides any integer value.
	/// </summary>
	public virtual Int32? PensnFlag { get; set; }
	public virtual Int32? AVCFlag { get; set; }
	public virtual Int32? APCFlag { get; set; }
	public virtual Int32? AutoenrolmentFlag { get; set; }
	public virtual Int32? CCAEOFlag { get; set; }
	public virtual Int32? CTAEOFlag { get; set; }
	public virtual Int32? OtherAttachFlag { get; set; }
	public virtual Int32? IncludeNatHols { get; set; }
	public virtual Int32? EntitlementPeriod { get; set; }
	public virtual Int32? SchemeType { get; set; }
	public virtual Int32? AverageWeeks { get; set; }
	public virtual Int32? PriorToType { get; set; }
	public virtual Int32? SchemeStartDateType { get; set; }
	/// <summary>
	/// Non-nullable, so PriorityOrder defaults to 0 where the other ordering-like fields default to
	/// null.
	/// </summary>
	public virtual Int16 PriorityOrder { get; set; }
	public virtual String SunToSatPattern { get; set; }
    }
}
