/*
 * Carries one holiday-scheme row as a projected entity keyed by ViewHolidaySchemesIdentifier,
 * whose EntityType names ViewHolidaySchemesEntity. The constructor forwards its state to the base
 * class. Clone builds a new instance over that same state and copies the 30 properties declared
 * here, and GetHashCode feeds the same 30 properties into Entity.Hash in declaration order. Its
 * fields mirror ViewHolidaySchemeQdPatternsProjection, but it adds AutoenrolmentFlag and has
 * neither PriorityOrder nor SunToSatPattern.
 */
#region Using Directives

using SDK.DomainServices;
using System;

#endregion

namespace SDK.DomainServices.Projections
{
    #region Class ViewHolidaySchemesProjection

    /// <summary>
    /// Class ViewHolidaySchemesProjection implements the <see cref="BaseProjectedDomainEntity{T}" />
    /// </summary>
    public class ViewHolidaySchemesProjection : BaseProjectedDomainEntity<ViewHolidaySchemesIdentifier>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewHolidaySchemesProjection" /> class.
        /// </summary>
        /// <param name="state">The state.</param>
        public ViewHolidaySchemesProjection(SDK.DomainServices.Interfaces.IState state) : base(state)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the entity.
        /// </summary>
        /// <value>The type of the entity.</value>
        public override Type EntityType { get { return typeof(ViewHolidaySchemesEntity); } }

        #endregion

        /// <summary>
        /// Create a new object that is a copy of the current object.
        /// </summary>
        /// <returns>object.</returns>
        public override object Clone()
        {
            // The new instance shares this.State with the original instead of getting its own
            // state, while every declared property is assigned across; a property left out of this
            // initializer would be null or 0 on the copy.
            return new ViewHolidaySchemesProjection(this.State)
            {
                HolReference = HolReference, HolDescription = HolDescription, MaxDays = MaxDays, MinMths = MinMths, DaysCFFlag = DaysCFFlag, AccrualMethod = AccrualMethod, IncludeStartPrdFlag = IncludeStartPrdFlag, IncludeCurrentPrdFlag = IncludeCurrentPrdFlag, ShowWarningFlag = ShowWarningFlag, DaysAdvFlag = DaysAdvFlag, PatternStartDate = PatternStartDate, AccrueMethod = AccrueMethod, DefaultValue = DefaultValue, SchemeFundedByEE = SchemeFundedByEE, DeductFromGross = DeductFromGross, IncludeHolidayPay = IncludeHolidayPay, AccrueMethodText = AccrueMethodText, PensnFlag = PensnFlag, AVCFlag = AVCFlag, APCFlag = APCFlag, AutoenrolmentFlag = AutoenrolmentFlag, CCAEOFlag = CCAEOFlag, CTAEOFlag = CTAEOFlag, OtherAttachFlag = OtherAttachFlag, IncludeNatHols = IncludeNatHols, EntitlementPeriod = EntitlementPeriod, SchemeType = SchemeType, AverageWeeks = AverageWeeks, PriorToType = PriorToType, SchemeStartDateType = SchemeStartDateType
            };
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // Hashing starts from 37, and each Entity.Hash call updates that running value through
            // its ref parameter before the next property is applied.
            int hash = 37;
            // The sequence matches the property declarations one for one; keeping this list, the
            // Clone initializer and the declarations in step ensures that a clone passes the same
            // inputs through the same calls.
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
            // PatternStartDate is a nullable DateTime, so an absent date is passed as null rather
            // than as a default date.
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
            // AutoenrolmentFlag is hashed in the same position it holds in the declarations,
            // between APCFlag and CCAEOFlag.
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
            // The constructor's state is not among the values hashed, and base.GetHashCode is not
            // called, so two instances over different state objects but with equal property values
            // are hashed from identical inputs.
            return hash;
        }

        #region Properties

        /// <summary>
        /// HolReference is the only non-nullable numeric property in this class, so it reads 0 when
        /// never set, whereas the other numeric properties read null.
        /// </summary>
        public virtual System.Int16 HolReference { get; set; }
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
        /// <summary>
        /// AccrueMethodText is a string alongside the nullable int AccrueMethod, and nothing here
        /// keeps the two consistent with each other.
        /// </summary>
        public virtual System.String AccrueMethodText { get; set; }
        public virtual System.Nullable<int> PensnFlag { get; set; }
        public virtual System.Nullable<int> AVCFlag { get; set; }
        public virtual System.Nullable<int> APCFlag { get; set; }
        /// <summary>
        /// AutoenrolmentFlag is a nullable int like the other flags; it does not appear in
        /// ViewHolidaySchemeQdPatternsProjection.
        /// </summary>
        public virtual System.Nullable<int> AutoenrolmentFlag { get; set; }
        public virtual System.Nullable<int> CCAEOFlag { get; set; }
        public virtual System.Nullable<int> CTAEOFlag { get; set; }
        public virtual System.Nullable<int> OtherAttachFlag { get; set; }
        public virtual System.Nullable<int> IncludeNatHols { get; set; }
        public virtual System.Nullable<int> EntitlementPeriod { get; set; }
        public virtual System.Nullable<int> SchemeType { get; set; }
        public virtual System.Nullable<int> AverageWeeks { get; set; }
        public virtual System.Nullable<int> PriorToType { get; set; }
        /// <summary>
        /// SchemeStartDateType is the last declared property and the last one hashed; a property
        /// added after it should also be appended to Clone and GetHashCode.
        /// </summary>
        public virtual System.Nullable<int> SchemeStartDateType { get; set; }

        #endregion
    }

    #endregion
}
