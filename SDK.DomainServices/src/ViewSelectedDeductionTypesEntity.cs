/*
 * Holds one row of deduction-type settings: a numeric reference, status and description text,
 * hours and rate amounts, a set of Boolean flags, nullable ordering numbers for custom reports and
 * for weekly, two-weekly, four-weekly and monthly batches, and variance settings. The constructor
 * seeds part of the columns with fixed defaults. The uid and parent fields are created with the
 * entity and reached through UID and Parent. Validate runs a UID check before the shared
 * validator, and Clone and GetHashCode each cover the same thirty-two columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	/// <summary>
	/// Metadata class for <see cref="ViewSelectedDeductionTypesEntity"/>.
	/// </summary>s
	public class ViewSelectedDeductionTypesEntityMetadata
	{

	}

	/// <summary>
	/// The attributes point the class at the view_selecteddeductiontypes source and at the empty
	/// metadata class above. Each property's AccessColumnSource name repeats the property name one
	/// for one.
	/// </summary>
	[AccessTableSource("view_selecteddeductiontypes")]
	[MetadataType(typeof(ViewSelectedDeductionTypesEntityMetadata))]
    public class ViewSelectedDeductionTypesEntity : IDomainEntity
    {
        #region Construction and Finalisation

        /// <summary>
        /// Runs before any object initialiser, so an entity built with an initialiser, as Clone
        /// builds one, keeps these defaults only for the properties the initialiser leaves out.
        /// </summary>
        public ViewSelectedDeductionTypesEntity()
        {
            DednReference=0;
            // Status starts as the text Variable, which meets the one-character minimum on its
            // StringLength attribute. Description and VarianceTypeText get no default and start as
            // null.
            Status="Variable";
            // The nullable amounts start at 0 rather than null, so a fresh entity reads
            // HrsNo.HasValue as true. From then on, 0 and null stay distinct values and are copied
            // as they are.
            HrsNo=0;
            RateAmt=0;
            // CustomReportOrder and the four batch orders below are Nullable<Int16>. The literal 0
            // converts to short implicitly because it is a constant in range.
            CustomReportOrder=0;
            BatchOrderWeekly=0;
            BatchOrderTwoWeekly=0;
            BatchOrderFourWeekly=0;
            BatchOrderMonthly=0;
            // Of the Boolean flags, only AutoAdv, HolidayAccrual, ClearYE, Inc12Week and
            // IncForVariance are set here. The others, such as TaxFlag and NICFlag, keep the type
            // default false.
            AutoAdv=false;
            HolidayAccrual=false;
            // ClearYE is the only flag whose default is true, so a new entity differs from an
            // all-false one in this column.
            ClearYE=true;
            Inc12Week=false;
            // ERPays, VarianceType and VarianceAmount start at 0. APCFlag,
            // IncludePensionableHoursFlag and AutoEnrolmentFlag are not set and start as null.
            ERPays=0;
            IncForVariance=false;
            VarianceType=0;
            // VarianceAmount ends the defaults; every column declared after it keeps its type
            // default.
            VarianceAmount=0;
        }

        #endregion //Construction and Finalisation

        #region Columns

        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("DednReference")]
        public virtual Int32 DednReference { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Status")]
        public virtual string Status { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Description")]
        public virtual string Description { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("HrsNo")]
        public virtual Nullable<Double> HrsNo { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("RateAmt")]
        public virtual Nullable<Double> RateAmt { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("TaxFlag")]
        public virtual Boolean TaxFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("NICFlag")]
        public virtual Boolean NICFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("PensnFlag")]
        public virtual Boolean PensnFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("CCAEOFlag")]
        public virtual Boolean CCAEOFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("CTAEOFlag")]
        public virtual Boolean CTAEOFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("OtherAttachFlag")]
        public virtual Boolean OtherAttachFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("CustomReportOrder")]
        public virtual Nullable<Int16> CustomReportOrder { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("AVCFlag")]
        public virtual Boolean AVCFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("APCFlag")]
        public virtual Nullable<Int32> APCFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("IncludePensionableHoursFlag")]
        public virtual Nullable<Int32> IncludePensionableHoursFlag { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("BatchOrderWeekly")]
        public virtual Nullable<Int16> BatchOrderWeekly { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("BatchOrderTwoWeekly")]
        public virtual Nullable<Int16> BatchOrderTwoWeekly { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("BatchOrderFourWeekly")]
        public virtual Nullable<Int16> BatchOrderFourWeekly { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("BatchOrderMonthly")]
        public virtual Nullable<Int16> BatchOrderMonthly { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("AutoAdv")]
        public virtual Boolean AutoAdv { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("HolidayAccrual")]
        public virtual Boolean HolidayAccrual { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("ClearYE")]
        public virtual Boolean ClearYE { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("Inc12Week")]
        public virtual Boolean Inc12Week { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("ERPays")]
        public virtual Nullable<Int16> ERPays { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("IncForVariance")]
        public virtual Boolean IncForVariance { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("VarianceType")]
        public virtual Nullable<Int32> VarianceType { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("VarianceAmount")]
        public virtual Nullable<Double> VarianceAmount { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("VarianceTypeText")]
        public virtual string VarianceTypeText { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("InclRateMinWage")]
        public virtual Boolean InclRateMinWage { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("InclHoursMinWage")]
        public virtual Boolean InclHoursMinWage { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("IncForTimesheets")]
        public virtual Boolean IncForTimesheets { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("AutoEnrolmentFlag")]
        public virtual Nullable<Int32> AutoEnrolmentFlag { get; set; }
        #endregion //Columns

        #region Indentifier and Parent
        /// <summary>
        /// Created with the entity. The identifier class carries no identifying properties, so
        /// every such identifier is equal to every other.
        /// </summary>
        private ViewSelectedDeductionTypesIdentifier uid = new ViewSelectedDeductionTypesIdentifier();
        /// <summary>
        /// Each entity gets its own new CompanyIdentifier, and HasParent below always reports true.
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
                // A null value passes the cast and leaves UID null, which Validate then reports.
                // An identifier of another class throws InvalidCastException here.
                uid = (ViewSelectedDeductionTypesIdentifier)value;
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
                if (uid == null) uid = new ViewSelectedDeductionTypesIdentifier();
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
        /// Returns the same class the uid field holds, so a value created from this Type passes the
        /// cast in the UID setter.
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewSelectedDeductionTypesIdentifier);
            }
        }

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
            // The iterator runs nothing until it is enumerated. A null UID yields one result
            // carrying the name UID and the parent, and the shared validator's results follow in
            // either case.
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Every result the shared validator yields for this entity is passed on unchanged,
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
            // Copies all thirty-two columns; the copy's uid and parent are new objects from the
            // field initialisers, not the source's. Because the initialiser runs after the
            // constructor, a source whose Status is null gives a copy whose Status is null, not
            // Variable.
            return new ViewSelectedDeductionTypesEntity
            {
                DednReference = this.DednReference,
                Status = this.Status,
                Description = this.Description,
                HrsNo = this.HrsNo,
                RateAmt = this.RateAmt,
                TaxFlag = this.TaxFlag,
                NICFlag = this.NICFlag,
                PensnFlag = this.PensnFlag,
                CCAEOFlag = this.CCAEOFlag,
                CTAEOFlag = this.CTAEOFlag,
                OtherAttachFlag = this.OtherAttachFlag,
                CustomReportOrder = this.CustomReportOrder,
                AVCFlag = this.AVCFlag,
                APCFlag = this.APCFlag,
                IncludePensionableHoursFlag = this.IncludePensionableHoursFlag,
                BatchOrderWeekly = this.BatchOrderWeekly,
                BatchOrderTwoWeekly = this.BatchOrderTwoWeekly,
                BatchOrderFourWeekly = this.BatchOrderFourWeekly,
                BatchOrderMonthly = this.BatchOrderMonthly,
                AutoAdv = this.AutoAdv,
                HolidayAccrual = this.HolidayAccrual,
                ClearYE = this.ClearYE,
                Inc12Week = this.Inc12Week,
                ERPays = this.ERPays,
                IncForVariance = this.IncForVariance,
                VarianceType = this.VarianceType,
                VarianceAmount = this.VarianceAmount,
                VarianceTypeText = this.VarianceTypeText,
                InclRateMinWage = this.InclRateMinWage,
                InclHoursMinWage = this.InclHoursMinWage,
                IncForTimesheets = this.IncForTimesheets,
                AutoEnrolmentFlag = this.AutoEnrolmentFlag,
            };
        }

        public override int GetHashCode()
        {
            // Starts at 37 and folds in, through the ref argument, the same thirty-two columns
            // Clone copies, in declaration order. UID and Parent play no part.
            int hash = 37;
            Entity.Hash(ref hash, this.DednReference);
            Entity.Hash(ref hash, this.Status);
            Entity.Hash(ref hash, this.Description);
            Entity.Hash(ref hash, this.HrsNo);
            Entity.Hash(ref hash, this.RateAmt);
            Entity.Hash(ref hash, this.TaxFlag);
            Entity.Hash(ref hash, this.NICFlag);
            Entity.Hash(ref hash, this.PensnFlag);
            Entity.Hash(ref hash, this.CCAEOFlag);
            Entity.Hash(ref hash, this.CTAEOFlag);
            Entity.Hash(ref hash, this.OtherAttachFlag);
            Entity.Hash(ref hash, this.CustomReportOrder);
            Entity.Hash(ref hash, this.AVCFlag);
            Entity.Hash(ref hash, this.APCFlag);
            Entity.Hash(ref hash, this.IncludePensionableHoursFlag);
            Entity.Hash(ref hash, this.BatchOrderWeekly);
            Entity.Hash(ref hash, this.BatchOrderTwoWeekly);
            Entity.Hash(ref hash, this.BatchOrderFourWeekly);
            Entity.Hash(ref hash, this.BatchOrderMonthly);
            Entity.Hash(ref hash, this.AutoAdv);
            Entity.Hash(ref hash, this.HolidayAccrual);
            Entity.Hash(ref hash, this.ClearYE);
            Entity.Hash(ref hash, this.Inc12Week);
            Entity.Hash(ref hash, this.ERPays);
            Entity.Hash(ref hash, this.IncForVariance);
            Entity.Hash(ref hash, this.VarianceType);
            Entity.Hash(ref hash, this.VarianceAmount);
            // VarianceTypeText sits next to VarianceType but is set separately; nothing in this
            // class keeps the two in step.
            Entity.Hash(ref hash, this.VarianceTypeText);
            Entity.Hash(ref hash, this.InclRateMinWage);
            Entity.Hash(ref hash, this.InclHoursMinWage);
            Entity.Hash(ref hash, this.IncForTimesheets);
            // AutoEnrolmentFlag is the last column folded in. A new column needs a line here and
            // in Clone so that a copy keeps hashing from the same values as its source.
            Entity.Hash(ref hash, this.AutoEnrolmentFlag);

            return hash;
        }
        #endregion // IEntity Implementation
    }
}
