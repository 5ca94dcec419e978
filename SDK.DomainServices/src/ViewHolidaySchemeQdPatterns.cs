/*
 * Holds one row of the holiday scheme QD patterns view for a company. The row has thirty-one
 * column values: two Int16 values, nine nullable numbers, many nullable integer flags, one
 * nullable date and several strings. The constructor gives defaults to thirteen of these columns,
 * including the strings "Daily" and "NQQQQQN", and leaves the rest at null. Like the other view
 * entities, it reports a company identifier as parent. It validates by checking its UID and then
 * calling EntityValidator, and it clones and hashes every column value but not its identifiers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    [AccessTableSource("view_holidayschemeqdpatterns")]
    [MetadataType(typeof(ViewHolidaySchemeQdPatternsEntityMetadata))]
    public class ViewHolidaySchemeQdPatternsEntity : IDomainEntity
    {

        /// <summary>
        /// Thirteen columns get start values here: two Int16 values and nine nullable numbers at 0,
        /// plus two strings. Every column ending in Flag is left unset, along with
        /// SchemeFundedByEE, DeductFromGross, IncludeHolidayPay, IncludeNatHols, HolDescription,
        /// PatternStartDate and AccrueMethodText, so all of these begin as null.
        /// </summary>
        public ViewHolidaySchemeQdPatternsEntity()  {

            this.HolReference = 0;

            // The cast builds a nullable double holding 0, so MaxDays is null only after null is
            // assigned.
            this.MaxDays = ((System.Nullable<System.Double>)(0D));

            this.MinMths = ((System.Nullable<System.Double>)(0D));

            // AccrualMethod is a string defaulting to "Daily", while the separate AccrueMethod
            // below is a nullable int defaulting to 0. They are distinct columns, and this class
            // derives neither from the other.
            this.AccrualMethod = "Daily";

            this.AccrueMethod = ((System.Nullable<System.Int32>)(0));

            this.DefaultValue = ((System.Nullable<System.Double>)(0D));

            this.EntitlementPeriod = ((System.Nullable<System.Int32>)(0));

            this.SchemeType = ((System.Nullable<System.Int32>)(0));

            this.AverageWeeks = ((System.Nullable<System.Int32>)(0));

            this.PriorToType = ((System.Nullable<System.Int32>)(0));

            this.SchemeStartDateType = ((System.Nullable<System.Int32>)(0));

            // A plain Int16, so unlike most numeric columns here it can never be null.
            this.PriorityOrder = 0;
            // A seven-character default. Nothing in this class checks the length or characters of
            // a value assigned later.
            this.SunToSatPattern = "NQQQQQN";

        }

        /// <summary>
        /// The keyless identifier type used here makes any two of these identifiers compare equal.
        /// </summary>
        private ViewHolidaySchemeQdPatternsIdentifier uid = new ViewHolidaySchemeQdPatternsIdentifier();

        /// <summary>
        /// The company identifier returned through Parent, matching ParentIdentityType.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual SDK.CrossCutting.IIdentifier UID {
            get {
                return this.uid;
            }
            set {
                // Throws InvalidCastException for an IIdentifier of another type. Null is stored,
                // and Validate then reports the missing UID.
                this.uid = (ViewHolidaySchemeQdPatternsIdentifier)value;
            }
        }

        public virtual SDK.CrossCutting.IParentIdentifier Parent {
            get {
                return this.parent;
            }
            set {
                if (this.uid == null) {
                    this.uid = new ViewHolidaySchemeQdPatternsIdentifier();
                }
            }
        }

        /// <summary>
        /// Always true, which matches the company identifier held in parent.
        /// </summary>
        public virtual bool HasParent {
            get {
                return true;
            }
        }

        public virtual System.Type IdentityType {
            get {
                return typeof(ViewHolidaySchemeQdPatternsIdentifier);
            }
        }

        public virtual System.Type ParentIdentityType {
            get {
                return typeof(CompanyIdentifier);
            }
        }

        #region [ Properties ]

        #region HolReference : pri

		/// <summary>
		/// Int16, so values stay within -32768 to 32767, and the value is never null.
		/// </summary>
		[AccessColumnSource("HolReference")]
        public virtual System.Int16 HolReference {
            get;
            set;
        }

        #endregion HolReference : pri

        #region HolDescription : pri

		/// <summary>
		/// No default, so a new entity has a null description.
		/// </summary>
		[AccessColumnSource("HolDescription")]
        public virtual System.String HolDescription {
            get;
            set;
        }

        #endregion HolDescription : pri

        #region MaxDays : pri

		[AccessColumnSource("MaxDays")]
        public virtual Nullable<System.Double> MaxDays {
            get;
            set;
        }

        #endregion MaxDays : pri

        #region MinMths : pri

		[AccessColumnSource("MinMths")]
        public virtual Nullable<System.Double> MinMths {
            get;
            set;
        }

        #endregion MinMths : pri

        #region DaysCFFlag : pri

		/// <summary>
		/// Flags are nullable ints that the class does not limit to 0 or 1. Code reading them must
		/// handle null and any integer.
		/// </summary>
		[AccessColumnSource("DaysCFFlag")]
        public virtual Nullable<System.Int32> DaysCFFlag {
            get;
            set;
        }

        #endregion DaysCFFlag : pri

        #region AccrualMethod : pri

		#region Attribute Decorations

        [StringLength(-1, MinimumLength=1, ErrorMessage = "")]
		#endregion

		[AccessColumnSource("AccrualMethod")]
        public virtual System.String AccrualMethod {
            get;
            set;
        }

        #endregion AccrualMethod : pri

        #region IncludeStartPrdFlag : pri

		[AccessColumnSource("IncludeStartPrdFlag")]
        public virtual Nullable<System.Int32> IncludeStartPrdFlag {
            get;
            set;
        }

        #endregion IncludeStartPrdFlag : pri

        #region IncludeCurrentPrdFlag : pri

		[AccessColumnSource("IncludeCurrentPrdFlag")]
        public virtual Nullable<System.Int32> IncludeCurrentPrdFlag {
            get;
            set;
        }

        #endregion IncludeCurrentPrdFlag : pri

        #region ShowWarningFlag : pri

		[AccessColumnSource("ShowWarningFlag")]
        public virtual Nullable<System.Int32> ShowWarningFlag {
            get;
            set;
        }

        #endregion ShowWarningFlag : pri

        #region DaysAdvFlag : pri

		[AccessColumnSource("DaysAdvFlag")]
        public virtual Nullable<System.Int32> DaysAdvFlag {
            get;
            set;
        }

        #endregion DaysAdvFlag : pri

        #region PatternStartDate : pri

		/// <summary>
		/// The only date column. It has no default, so a new entity holds null here.
		/// </summary>
		[AccessColumnSource("PatternStartDate")]
        public virtual Nullable<System.DateTime> PatternStartDate {
            get;
            set;
        }

        #endregion PatternStartDate : pri

        #region AccrueMethod : pri

		/// <summary>
		/// Starts at 0 from the constructor. It is a separate column from AccrualMethod and
		/// AccrueMethodText.
		/// </summary>
		[AccessColumnSource("AccrueMethod")]
        public virtual Nullable<System.Int32> AccrueMethod {
            get;
            set;
        }

        #endregion AccrueMethod : pri

        #region DefaultValue : pri

		[AccessColumnSource("DefaultValue")]
        public virtual Nullable<System.Double> DefaultValue {
            get;
            set;
        }

        #endregion DefaultValue : pri

        #region SchemeFundedByEE : pri

		[AccessColumnSource("SchemeFundedByEE")]
        public virtual Nullable<System.Int32> SchemeFundedByEE {
            get;
            set;
        }

        #endregion SchemeFundedByEE : pri

        #region DeductFromGross : pri

		[AccessColumnSource("DeductFromGross")]
        public virtual Nullable<System.Int32> DeductFromGross {
            get;
            set;
        }

        #endregion DeductFromGross : pri

        #region IncludeHolidayPay : pri

		[AccessColumnSource("IncludeHolidayPay")]
        public virtual Nullable<System.Int32> IncludeHolidayPay {
            get;
            set;
        }

        #endregion IncludeHolidayPay : pri

        #region AccrueMethodText : pri

		/// <summary>
		/// Left null by the constructor. Nothing here keeps it in step with AccrueMethod.
		/// </summary>
		[AccessColumnSource("AccrueMethodText")]
        public virtual System.String AccrueMethodText {
            get;
            set;
        }

        #endregion AccrueMethodText : pri

        #region PensnFlag : pri

		[AccessColumnSource("PensnFlag")]
        public virtual Nullable<System.Int32> PensnFlag {
            get;
            set;
        }

        #endregion PensnFlag : pri

        #region AVCFlag : pri

		[AccessColumnSource("AVCFlag")]
        public virtual Nullable<System.Int32> AVCFlag {
            get;
            set;
        }

        #endregion AVCFlag : pri

        #region APCFlag : pri

		[AccessColumnSource("APCFlag")]
        public virtual Nullable<System.Int32> APCFlag {
            get;
            set;
        }

        #endregion APCFlag : pri

        #region CCAEOFlag : pri

		[AccessColumnSource("CCAEOFlag")]
        public virtual Nullable<System.Int32> CCAEOFlag {
            get;
            set;
        }

        #endregion CCAEOFlag : pri

        #region CTAEOFlag : pri

		[AccessColumnSource("CTAEOFlag")]
        public virtual Nullable<System.Int32> CTAEOFlag {
            get;
            set;
        }

        #endregion CTAEOFlag : pri

        #region OtherAttachFlag : pri

		[AccessColumnSource("OtherAttachFlag")]
        public virtual Nullable<System.Int32> OtherAttachFlag {
            get;
            set;
        }

        #endregion OtherAttachFlag : pri

        #region IncludeNatHols : pri

		/// <summary>
		/// Has no Flag suffix but is typed like the flags, and it is also left null by the
		/// constructor.
		/// </summary>
		[AccessColumnSource("IncludeNatHols")]
        public virtual Nullable<System.Int32> IncludeNatHols {
            get;
            set;
        }

        #endregion IncludeNatHols : pri

        #region EntitlementPeriod : pri

		[AccessColumnSource("EntitlementPeriod")]
        public virtual Nullable<System.Int32> EntitlementPeriod {
            get;
            set;
        }

        #endregion EntitlementPeriod : pri

        #region SchemeType : pri

		[AccessColumnSource("SchemeType")]
        public virtual Nullable<System.Int32> SchemeType {
            get;
            set;
        }

        #endregion SchemeType : pri

        #region AverageWeeks : pri

		[AccessColumnSource("AverageWeeks")]
        public virtual Nullable<System.Int32> AverageWeeks {
            get;
            set;
        }

        #endregion AverageWeeks : pri

        #region PriorToType : pri

		[AccessColumnSource("PriorToType")]
        public virtual Nullable<System.Int32> PriorToType {
            get;
            set;
        }

        #endregion PriorToType : pri

        #region SchemeStartDateType : pri

		[AccessColumnSource("SchemeStartDateType")]
        public virtual Nullable<System.Int32> SchemeStartDateType {
            get;
            set;
        }

        #endregion SchemeStartDateType : pri

        #region PriorityOrder : pri

		/// <summary>
		/// A non-nullable Int16 that defaults to 0.
		/// </summary>
		[AccessColumnSource("PriorityOrder")]
        public virtual System.Int16 PriorityOrder {
            get;
            set;
        }

        #endregion PriorityOrder : pri

        #region SunToSatPattern : pri

		#region Attribute Decorations

        [StringLength(-1, MinimumLength=1, ErrorMessage = "")]
		#endregion

		[AccessColumnSource("SunToSatPattern")]
        public virtual System.String SunToSatPattern {
            get;
            set;
        }

        #endregion SunToSatPattern : pri
        #endregion [ Properties ]

        /// <summary>
        /// An iterator, so nothing runs until it is enumerated. A null UID yields one result before
        /// every EntityValidator result.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext) {
            if (this.UID == null) {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }
            // The foreach casts each result to ValidationResult, so another IValidationResult type
            // from EntityValidator would throw InvalidCastException.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext)) {
                yield return result;
            }
        }

        /// <summary>
        /// Copies all thirty-one columns by assignment. The copy gets fresh default identifier and
        /// parent objects from the field initialisers. A column added to this class must also be
        /// added here and in GetHashCode, or copies and hashes will miss it.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewHolidaySchemeQdPatternsEntity
            {
                HolReference = this.HolReference,
                HolDescription = this.HolDescription,
                MaxDays = this.MaxDays,
                MinMths = this.MinMths,
                DaysCFFlag = this.DaysCFFlag,
                AccrualMethod = this.AccrualMethod,
                IncludeStartPrdFlag = this.IncludeStartPrdFlag,
                IncludeCurrentPrdFlag = this.IncludeCurrentPrdFlag,
                ShowWarningFlag = this.ShowWarningFlag,
                DaysAdvFlag = this.DaysAdvFlag,
                PatternStartDate = this.PatternStartDate,
                AccrueMethod = this.AccrueMethod,
                DefaultValue = this.DefaultValue,
                SchemeFundedByEE = this.SchemeFundedByEE,
                DeductFromGross = this.DeductFromGross,
                IncludeHolidayPay = this.IncludeHolidayPay,
                AccrueMethodText = this.AccrueMethodText,
                PensnFlag = this.PensnFlag,
                AVCFlag = this.AVCFlag,
                APCFlag = this.APCFlag,
                CCAEOFlag = this.CCAEOFlag,
                CTAEOFlag = this.CTAEOFlag,
                OtherAttachFlag = this.OtherAttachFlag,
                IncludeNatHols = this.IncludeNatHols,
                EntitlementPeriod = this.EntitlementPeriod,
                SchemeType = this.SchemeType,
                AverageWeeks = this.AverageWeeks,
                PriorToType = this.PriorToType,
                SchemeStartDateType = this.SchemeStartDateType,
                PriorityOrder = this.PriorityOrder,
                SunToSatPattern = this.SunToSatPattern,
            };
        }
	
		/// <summary>
		/// Seeds with 37 and passes all thirty-one columns to Entity.Hash in declaration order.
		/// Reordering the calls or adding a column can change the numbers produced. Every column is
		/// mutable, so an entity must not change while it is a dictionary key or in a hash set.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 37;
			Entity.Hash(ref result, this.HolReference);
			Entity.Hash(ref result, this.HolDescription);
			Entity.Hash(ref result, this.MaxDays);
			Entity.Hash(ref result, this.MinMths);
			Entity.Hash(ref result, this.DaysCFFlag);
			Entity.Hash(ref result, this.AccrualMethod);
			Entity.Hash(ref result, this.IncludeStartPrdFlag);
			Entity.Hash(ref result, this.IncludeCurrentPrdFlag);
			Entity.Hash(ref result, this.ShowWarningFlag);
			Entity.Hash(ref result, this.DaysAdvFlag);
			Entity.Hash(ref result, this.PatternStartDate);
			Entity.Hash(ref result, this.AccrueMethod);
			Entity.Hash(ref result, this.DefaultValue);
			Entity.Hash(ref result, this.SchemeFundedByEE);
			Entity.Hash(ref result, this.DeductFromGross);
			Entity.Hash(ref result, this.IncludeHolidayPay);
			Entity.Hash(ref result, this.AccrueMethodText);
			Entity.Hash(ref result, this.PensnFlag);
			Entity.Hash(ref result, this.AVCFlag);
			Entity.Hash(ref result, this.APCFlag);
			Entity.Hash(ref result, this.CCAEOFlag);
			Entity.Hash(ref result, this.CTAEOFlag);
			Entity.Hash(ref result, this.OtherAttachFlag);
			Entity.Hash(ref result, this.IncludeNatHols);
			Entity.Hash(ref result, this.EntitlementPeriod);
			Entity.Hash(ref result, this.SchemeType);
			Entity.Hash(ref result, this.AverageWeeks);
			Entity.Hash(ref result, this.PriorToType);
			Entity.Hash(ref result, this.SchemeStartDateType);
			Entity.Hash(ref result, this.PriorityOrder);
			Entity.Hash(ref result, this.SunToSatPattern);
			return result;
		}
    }

    public class ViewHolidaySchemeQdPatternsEntityMetadata
    {
    }
}
