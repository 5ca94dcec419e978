/*
 * Holds one row of holiday-scheme settings: an Int16 reference and description, day and month
 * limits, accrual settings, a pattern start date, nullable integer flags, scheme type and ordering
 * values, and a seven-character pattern string. The constructor seeds a subset of the columns. The
 * uid and parent fields are created with the entity and exposed through UID and Parent, and
 * Validate checks UID before calling the shared validator. Clone and GetHashCode both walk the
 * same thirty-two columns in declaration order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	/// <summary>
	/// Metadata class for <see cref="ViewSelectedHolidaySchemesEntity"/>.
	/// </summary>s
	public class ViewSelectedHolidaySchemesEntityMetadata
	{

	}

	/// <summary>
	/// The attributes tie the class to the view_selectedholidayschemes source and to the empty
	/// metadata class above.
	/// </summary>
	[AccessTableSource("view_selectedholidayschemes")]
	[MetadataType(typeof(ViewSelectedHolidaySchemesEntityMetadata))]
    public class ViewSelectedHolidaySchemesEntity : IDomainEntity
    {
        #region Construction and Finalisation

        /// <summary>
        /// Runs before any object initialiser, so Clone's initialiser overwrites every default with
        /// the source's value, null included.
        /// </summary>
        public ViewSelectedHolidaySchemesEntity()
        {
            // HolReference is a plain Int16 here, while the identifier's Reference is Int32;
            // nothing in this class links the two.
            HolReference=0;
            // MaxDays and MinMths are nullable doubles seeded with 0, so a fresh entity reads
            // HasValue as true for both.
            MaxDays=0;
            MinMths=0;
            // AccrualMethod starts as the text Daily, which meets the one-character minimum of its
            // StringLength attribute. The numeric AccrueMethod beside it starts at 0, and
            // AccrueMethodText is not set; nothing here keeps these three in step.
            AccrualMethod="Daily";
            AccrueMethod=0;
            // DefaultValue, EntitlementPeriod, SchemeType, AverageWeeks, PriorToType and
            // SchemeStartDateType start at 0. The nullable flag columns, such as DaysCFFlag and
            // PensnFlag, are not set and start as null, so null and 0 are distinct stored states.
            DefaultValue=0;
            EntitlementPeriod=0;
            SchemeType=0;
            AverageWeeks=0;
            PriorToType=0;
            SchemeStartDateType=0;
            // PriorityOrder is a non-nullable Int16, so the 0 here only restates its type default.
            PriorityOrder=0;
            // A seven-character default that meets the one-character minimum on SunToSatPattern's
            // StringLength attribute. HolDescription and PatternStartDate get no default and start
            // as null.
            SunToSatPattern="NQQQQQN";
        }

        #endregion //Construction and Finalisation

        #region Columns

        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("HolReference")]
        public virtual Int16 HolReference { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("HolDescription")]
        public virtual String HolDescription { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("MaxDays")]
        public virtual Nullable<Double> MaxDays { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("MinMths")]
        public virtual Nullable<Double> MinMths { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("DaysCFFlag")]
        public virtual Nullable<Int32> DaysCFFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("AccrualMethod")]
        public virtual String AccrualMethod { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("IncludeStartPrdFlag")]
        public virtual Nullable<Int32> IncludeStartPrdFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("IncludeCurrentPrdFlag")]
        public virtual Nullable<Int32> IncludeCurrentPrdFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("ShowWarningFlag")]
        public virtual Nullable<Int32> ShowWarningFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("DaysAdvFlag")]
        public virtual Nullable<Int32> DaysAdvFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("PatternStartDate")]
        public virtual Nullable<DateTime> PatternStartDate { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("AccrueMethod")]
        public virtual Nullable<Int32> AccrueMethod { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("DefaultValue")]
        public virtual Nullable<Double> DefaultValue { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("SchemeFundedByEE")]
        public virtual Nullable<Int32> SchemeFundedByEE { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("DeductFromGross")]
        public virtual Nullable<Int32> DeductFromGross { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("IncludeHolidayPay")]
        public virtual Nullable<Int32> IncludeHolidayPay { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("AccrueMethodText")]
        public virtual String AccrueMethodText { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("PensnFlag")]
        public virtual Nullable<Int32> PensnFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("AVCFlag")]
        public virtual Nullable<Int32> AVCFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("APCFlag")]
        public virtual Nullable<Int32> APCFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("AutoenrolmentFlag")]
        public virtual Nullable<Int32> AutoenrolmentFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("CCAEOFlag")]
        public virtual Nullable<Int32> CCAEOFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("CTAEOFlag")]
        public virtual Nullable<Int32> CTAEOFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("OtherAttachFlag")]
        public virtual Nullable<Int32> OtherAttachFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("IncludeNatHols")]
        public virtual Nullable<Int32> IncludeNatHols { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("EntitlementPeriod")]
        public virtual Nullable<Int32> EntitlementPeriod { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("SchemeType")]
        public virtual Nullable<Int32> SchemeType { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("AverageWeeks")]
        public virtual Nullable<Int32> AverageWeeks { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("PriorToType")]
        public virtual Nullable<Int32> PriorToType { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("SchemeStartDateType")]
        public virtual Nullable<Int32> SchemeStartDateType { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("PriorityOrder")]
        public virtual Int16 PriorityOrder { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("SunToSatPattern")]
        public virtual String SunToSatPattern { get; set; }
        #endregion //Columns

        #region Indentifier and Parent
        /// <summary>
        /// Created with the entity. The identifier compares by its Int32 Reference, which starts at
        /// 0, so fresh entities carry equal identifiers until one is assigned.
        /// </summary>
        private ViewSelectedHolidaySchemesIdentifier uid = new ViewSelectedHolidaySchemesIdentifier();
        /// <summary>
        /// Each entity gets its own new CompanyIdentifier, which Parent returns and which HasParent
        /// matches by always reporting true.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual IIdentifier UID
        {
            get
            {
                return uid;
            }
            set
            {
                // A null value passes the cast and leaves UID null for Validate to report. An
                // identifier of any other class throws InvalidCastException.
                uid = (ViewSelectedHolidaySchemesIdentifier)value;
            }
        }

        public virtual IParentIdentifier Parent
        {
            get
            {
                return parent;
            }
            set
            {
                if (uid == null) uid = new ViewSelectedHolidaySchemesIdentifier();
            }
        }
        public virtual Boolean HasParent
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Matches the class held in uid, so an identifier created from this Type passes the UID
        /// setter's cast.
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewSelectedHolidaySchemesIdentifier);
            }
        }

        /// <summary>
        /// Returns CompanyIdentifier, the class of the parent field.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }

        #endregion //Indentifier and Parent

        #region IValidatableObject Implementation
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // As an iterator, the method does nothing until it is enumerated. A null UID produces
            // one result naming UID and carrying the parent, and the shared validator's results
            // follow either way.
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Results from the shared validator are yielded one by one as the caller pulls them,
            // after the UID check.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        #endregion // IValidatableObject Implementation

        #region IEntity Implementation

        public virtual object Clone()
        {
            // Copies all thirty-two columns, PatternStartDate and the nullable flags included. A
            // null in the source therefore stays null in the copy, even where the constructor
            // would have set 0 or text. The copy's uid and parent are new, not shared.
            return new ViewSelectedHolidaySchemesEntity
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
                AutoenrolmentFlag = this.AutoenrolmentFlag,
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

        public override int GetHashCode()
        {
            // Starts at 37 and folds in, by reference, every column in the same order Clone lists
            // them. The UID and parent are not included.
            int hash = 37;
            Entity.Hash(ref hash, this.HolReference);
            Entity.Hash(ref hash, this.HolDescription);
            Entity.Hash(ref hash, this.MaxDays);
            Entity.Hash(ref hash, this.MinMths);
            Entity.Hash(ref hash, this.DaysCFFlag);
            Entity.Hash(ref hash, this.AccrualMethod);
            Entity.Hash(ref hash, this.IncludeStartPrdFlag);
            Entity.Hash(ref hash, this.IncludeCurrentPrdFlag);
            Entity.Hash(ref hash, this.ShowWarningFlag);
            Entity.Hash(ref hash, this.DaysAdvFlag);
            // PatternStartDate is the only date column and is nullable; it enters the hash like
            // the others.
            Entity.Hash(ref hash, this.PatternStartDate);
            Entity.Hash(ref hash, this.AccrueMethod);
            Entity.Hash(ref hash, this.DefaultValue);
            Entity.Hash(ref hash, this.SchemeFundedByEE);
            Entity.Hash(ref hash, this.DeductFromGross);
            Entity.Hash(ref hash, this.IncludeHolidayPay);
            Entity.Hash(ref hash, this.AccrueMethodText);
            Entity.Hash(ref hash, this.PensnFlag);
            Entity.Hash(ref hash, this.AVCFlag);
            Entity.Hash(ref hash, this.APCFlag);
            // AutoenrolmentFlag is spelled with a lower-case e here, matching its column name,
            // whereas the deduction-type entity uses AutoEnrolmentFlag.
            Entity.Hash(ref hash, this.AutoenrolmentFlag);
            Entity.Hash(ref hash, this.CCAEOFlag);
            Entity.Hash(ref hash, this.CTAEOFlag);
            Entity.Hash(ref hash, this.OtherAttachFlag);
            Entity.Hash(ref hash, this.IncludeNatHols);
            Entity.Hash(ref hash, this.EntitlementPeriod);
            Entity.Hash(ref hash, this.SchemeType);
            Entity.Hash(ref hash, this.AverageWeeks);
            Entity.Hash(ref hash, this.PriorToType);
            Entity.Hash(ref hash, this.SchemeStartDateType);
            Entity.Hash(ref hash, this.PriorityOrder);
            // SunToSatPattern is the last column folded in. A new column needs a line here and in
            // Clone so that copies keep hashing from the same values as their sources.
            Entity.Hash(ref hash, this.SunToSatPattern);

            return hash;
        }
        #endregion // IEntity Implementation
    }
}
