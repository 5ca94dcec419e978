/*
 * Holds one row of holiday-scheme and pattern values as a projected entity keyed by
 * ViewHolidaySchemeQdPatternsIdentifier, with EntityType tying it to
 * ViewHolidaySchemeQdPatternsEntity. The state object passed to the constructor goes to the base
 * class. Clone hands that same state to the copy and assigns every property declared here, and
 * GetHashCode passes those same properties, in declaration order, through Entity.Hash. The
 * property set matches ViewHolidaySchemesProjection except that AutoenrolmentFlag is absent and
 * PriorityOrder and SunToSatPattern are added.
 */
#region Using Directives

using SDK.DomainServices;
using System;

#endregion

namespace SDK.DomainServices.Projections
{
    #region Class ViewHolidaySchemeQdPatternsProjection

    /// <summary>
    /// Class ViewHolidaySchemeQdPatternsProjection implements the <see cref="BaseProjectedDomainEntity{T}" />
    /// </summary>
    public class ViewHolidaySchemeQdPatternsProjection : BaseProjectedDomainEntity<ViewHolidaySchemeQdPatternsIdentifier>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewHolidaySchemeQdPatternsProjection" /> class.
        /// </summary>
        /// <param name="state">The state.</param>
        public ViewHolidaySchemeQdPatternsProjection(SDK.DomainServices.Interfaces.IState state) : base(state)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the entity.
        /// </summary>
        /// <value>The type of the entity.</value>
        public override Type EntityType { get { return typeof(ViewHolidaySchemeQdPatternsEntity); } }

        #endregion

        /// <summary>
        /// Create a new object that is a copy of the current object.
        /// </summary>
        /// <returns>object.</returns>
        public override object Clone()
        {
            // The copy receives the same State reference rather than a new one, and each of the 31
            // declared properties is assigned directly: value types are copied, and strings share
            // their references, which cannot change because strings are immutable. A property
            // added to the class but not listed here comes back on the clone as its default, null
            // or 0.
            return new ViewHolidaySchemeQdPatternsProjection(this.State)
            {
                HolReference = HolReference, HolDescription = HolDescription, MaxDays = MaxDays, MinMths = MinMths, DaysCFFlag = DaysCFFlag, AccrualMethod = AccrualMethod, IncludeStartPrdFlag = IncludeStartPrdFlag, IncludeCurrentPrdFlag = IncludeCurrentPrdFlag, ShowWarningFlag = ShowWarningFlag, DaysAdvFlag = DaysAdvFlag, PatternStartDate = PatternStartDate, AccrueMethod = AccrueMethod, DefaultValue = DefaultValue, SchemeFundedByEE = SchemeFundedByEE, DeductFromGross = DeductFromGross, IncludeHolidayPay = IncludeHolidayPay, AccrueMethodText = AccrueMethodText, PensnFlag = PensnFlag, AVCFlag = AVCFlag, APCFlag = APCFlag, CCAEOFlag = CCAEOFlag, CTAEOFlag = CTAEOFlag, OtherAttachFlag = OtherAttachFlag, IncludeNatHols = IncludeNatHols, EntitlementPeriod = EntitlementPeriod, SchemeType = SchemeType, AverageWeeks = AverageWeeks, PriorToType = PriorToType, SchemeStartDateType = SchemeStartDateType, PriorityOrder = PriorityOrder, SunToSatPattern = SunToSatPattern
            };
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // The seed 37 is the starting accumulator; each Entity.Hash call below receives it by
            // ref and leaves its updated value for the next call, so the value returned is
            // whatever the last call left.
            int hash = 37;
            // The calls follow the order in which the properties are declared; a new property that
            // should distinguish instances needs both a call here and an assignment in Clone, or a
            // clone and its source could disagree on it without the hash showing it.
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
            // PatternStartDate is a nullable DateTime, so an unset date reaches Entity.Hash as
            // null rather than as DateTime.MinValue.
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
            // Nothing from the constructor's state is passed to Entity.Hash and base.GetHashCode
            // is not called, so only the properties listed above feed this result.
            return hash;
        }

        #region Properties

        /// <summary>
        /// HolReference is a non-nullable short, so a projection built without setting it reports 0
        /// rather than null; the properties are virtual, so a derived type may override any
        /// accessor.
        /// </summary>
        public virtual System.Int16 HolReference { get; set; }
        /// <summary>
        /// Strings such as HolDescription are stored without checks, so null and empty values are
        /// kept and hashed as given.
        /// </summary>
        public virtual System.String HolDescription { get; set; }
        public virtual System.Nullable<double> MaxDays { get; set; }
        public virtual System.Nullable<double> MinMths { get; set; }
        public virtual System.Nullable<int> DaysCFFlag { get; set; }
        public virtual System.String AccrualMethod { get; set; }
        public virtual System.Nullable<int> IncludeStartPrdFlag { get; set; }
        public virtual System.Nullable<int> IncludeCurrentPrdFlag { get; set; }
        public virtual System.Nullable<int> ShowWarningFlag { get; set; }
        public virtual System.Nullable<int> DaysAdvFlag { get; set; }
        public virtual System.Nullable<System.DateTime> PatternStartDate { get; set; }
        public virtual System.Nullable<int> AccrueMethod { get; set; }
        public virtual System.Nullable<double> DefaultValue { get; set; }
        public virtual System.Nullable<int> SchemeFundedByEE { get; set; }
        public virtual System.Nullable<int> DeductFromGross { get; set; }
        public virtual System.Nullable<int> IncludeHolidayPay { get; set; }
        public virtual System.String AccrueMethodText { get; set; }
        public virtual System.Nullable<int> PensnFlag { get; set; }
        public virtual System.Nullable<int> AVCFlag { get; set; }
        public virtual System.Nullable<int> APCFlag { get; set; }
        public virtual System.Nullable<int> CCAEOFlag { get; set; }
        public virtual System.Nullable<int> CTAEOFlag { get; set; }
        public virtual System.Nullable<int> OtherAttachFlag { get; set; }
        public virtual System.Nullable<int> IncludeNatHols { get; set; }
        public virtual System.Nullable<int> EntitlementPeriod { get; set; }
        public virtual System.Nullable<int> SchemeType { get; set; }
        public virtual System.Nullable<int> AverageWeeks { get; set; }
        public virtual System.Nullable<int> PriorToType { get; set; }
        public virtual System.Nullable<int> SchemeStartDateType { get; set; }
        /// <summary>
        /// PriorityOrder is also a non-nullable short that defaults to 0; it and SunToSatPattern
        /// have no counterpart in ViewHolidaySchemesProjection.
        /// </summary>
        public virtual System.Int16 PriorityOrder { get; set; }
        /// <summary>
        /// SunToSatPattern has no length or format check here, so any string, including null, is
        /// stored, cloned and hashed unchanged.
        /// </summary>
        public virtual System.String SunToSatPattern { get; set; }

        #endregion
    }

    #endregion
}
