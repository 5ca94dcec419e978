namespace SDK.DomainServices
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    #endregion

    /// <summary>
    /// Defines the metadata for the <see cref="ViewDeductionTypesEntity"/> class.
    /// </summary>
    public class ViewDeductionTypesEntityMetadata
    {
    }

    /// <summary>
    /// This class represents the aggregate root for the deductiontypes entity.
    /// </summary>
    [AccessTableSource("view_deductiontypes")]
    [MetadataType(typeof(ViewDeductionTypesEntityMetadata))]
    public class ViewDeductionTypesEntity : IDomainEntity
    {
        #region Private Fields
        /// <summary>
        /// The field starts with a fresh identifier, so UID is never null unless a caller assigns
        /// null.
        /// </summary>
        private ViewDeductionTypesIdentifier uid = new ViewDeductionTypesIdentifier();

        /// <summary>
        /// Parent returns this field. It starts as a new CompanyIdentifier, and every entity in
        /// these files reports CompanyIdentifier as its parent type.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion

        #region Constructors

        /// <summary>
        /// Initialises a new instance of the <see cref="ViewDeductionTypesEntity"/> class.
        /// </summary>
        public ViewDeductionTypesEntity()
            : base()
        {
            // These defaults give a new row zeros instead of nulls for the nullable numeric
            // columns. Fields not listed here, such as the flags and Description, start as null.
            this.DednReference = 0;
            // Status starts as the text "Variable" rather than null, so a new row has a value for
            // this required-length column.
            this.Status = "Variable";
            this.HrsNo = 0;
            this.RateAmt = 0;
            this.CustomReportOrder = 0;
            this.BatchOrderWeekly = 0;
            this.BatchOrderTwoWeekly = 0;
            this.BatchOrderFourWeekly = 0;
            this.BatchOrderMonthly = 0;
            this.ERPays = 0;
            this.VarianceType = 0;
            this.VarianceAmount = 0;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the value for the Domain Identity.
        /// </summary>
        /// <value>
        /// A <see cref="IIdentifier"/> instance.
        /// </value>
        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                // The cast throws InvalidCastException if an identifier of any other type is
                // assigned. A null passes through unchanged.
                this.uid = (ViewDeductionTypesIdentifier)value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a parent identifier.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                // Always true, and ParentIdentityType below names the parent type the data layer
                // should expect.
                return true;
            }
        }

        /// <summary>
        /// Gets the value for the Identity Type.
        /// </summary>
        /// <value>
        /// A <see cref="Type"/> instance.
        /// </value>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewDeductionTypesIdentifier);
            }
        }

        /// <summary>
        /// Gets the value for the Parent Identity Type.
        /// </summary>
        /// <value>
        /// A <see cref="Type"/> instance.
        /// </value>
        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }

        /// <summary>
        /// Gets or sets the value for the parent identifier.
        /// </summary>
        /// <value>
        /// A <see cref="IParentIdentifier"/> instance.
        /// </value>
        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                // The assigned value is never read. The setter only gives uid a fresh identifier
                // when uid is null.
                if (this.uid == null)
                {
                    this.uid = new ViewDeductionTypesIdentifier();
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the value for the DednReference property.
        /// </summary>
        [AccessColumnSource("DednReference")]
        public virtual int DednReference { get; set; }

        /// <summary>
        /// Gets or sets the value for the Status property.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Status")]
        public virtual string Status { get; set; }

        /// <summary>
        /// Gets or sets the value for the Description property.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Description")]
        public virtual string Description { get; set; }

        /// <summary>
        /// Gets or sets the value for the HrsNo property.
        /// </summary>
        [AccessColumnSource("HrsNo")]
        public virtual double? HrsNo { get; set; }

        /// <summary>
        /// Gets or sets the value for the RateAmt property.
        /// </summary>
        [AccessColumnSource("RateAmt")]
        public virtual double? RateAmt { get; set; }

        /// <summary>
        /// Gets or sets the value for the TaxFlag property.
        /// </summary>
        [AccessColumnSource("TaxFlag")]
        public virtual int? TaxFlag { get; set; }

        /// <summary>
        /// Gets or sets the value for the NICFlag property.
        /// </summary>
        [AccessColumnSource("NICFlag")]
        public virtual int? NICFlag { get; set; }

        /// <summary>
        /// Gets or sets the value for the PensnFlag property.
        /// </summary>
        [AccessColumnSource("PensnFlag")]
        public virtual int? PensnFlag { get; set; }

        /// <summary>
        /// Gets or sets the value for the CCAEOFlag property.
        /// </summary>
        [AccessColumnSource("CCAEOFlag")]
        public virtual int? CCAEOFlag { get; set; }

        /// <summary>
        /// Gets or sets the value for the CTAEOFlag property.
        /// </summary>
        [AccessColumnSource("CTAEOFlag")]
        public virtual int? CTAEOFlag { get; set; }

        /// <summary>
        /// Gets or sets the value for the OtherAttachFlag property.
        /// </summary>
        [AccessColumnSource("OtherAttachFlag")]
        public virtual int? OtherAttachFlag { get; set; }

        /// <summary>
        /// Gets or sets the value for the CustomReportOrder property.
        /// </summary>
        [AccessColumnSource("CustomReportOrder")]
        public virtual short? CustomReportOrder { get; set; }

        /// <summary>
        /// Gets or sets the value for the AVCFlag property.
        /// </summary>
        [AccessColumnSource("AVCFlag")]
        public virtual int? AVCFlag { get; set; }

        /// <summary>
        /// Gets or sets the value for the APCFlag property.
        /// </summary>
        [AccessColumnSource("APCFlag")]
        public virtual int? APCFlag { get; set; }

        /// <summary>
        /// Gets or sets the value for the IncludePensionableHoursFlag property.
        /// </summary>
        [AccessColumnSource("IncludePensionableHoursFlag")]
        public virtual int? IncludePensionableHoursFlag { get; set; }

        /// <summary>
        /// Gets or sets the value for the AutoenrolmentFlag property.
        /// </summary>
        [AccessColumnSource("AutoenrolmentFlag")]
        public virtual int? AutoenrolmentFlag { get; set; }

        /// <summary>
        /// Gets or sets the value for the BatchOrderWeekly property.
        /// </summary>
        [AccessColumnSource("BatchOrderWeekly")]
        public virtual short? BatchOrderWeekly { get; set; }

        /// <summary>
        /// Gets or sets the value for the BatchOrderTwoWeekly property.
        /// </summary>
        [AccessColumnSource("BatchOrderTwoWeekly")]
        public virtual short? BatchOrderTwoWeekly { get; set; }

        /// <summary>
        /// Gets or sets the value for the BatchOrderFourWeekly property.
        /// </summary>
        [AccessColumnSource("BatchOrderFourWeekly")]
        public virtual short? BatchOrderFourWeekly { get; set; }

        /// <summary>
        /// Gets or sets the value for the BatchOrderMonthly property.
        /// </summary>
        [AccessColumnSource("BatchOrderMonthly")]
        public virtual short? BatchOrderMonthly { get; set; }

        /// <summary>
        /// Gets or sets the value for the AutoAdv property.
        /// </summary>
        [AccessColumnSource("AutoAdv")]
        public virtual int? AutoAdv { get; set; }

        /// <summary>
        /// Gets or sets the value for the HolidayAccrual property.
        /// </summary>
        [AccessColumnSource("HolidayAccrual")]
        public virtual int? HolidayAccrual { get; set; }

        /// <summary>
        /// Gets or sets the value for the ClearYE property.
        /// </summary>
        [AccessColumnSource("ClearYE")]
        public virtual int? ClearYE { get; set; }

        /// <summary>
        /// Gets or sets the value for the Inc12Week property.
        /// </summary>
        [AccessColumnSource("Inc12Week")]
        public virtual int? Inc12Week { get; set; }

        /// <summary>
        /// Gets or sets the value for the ERPays property.
        /// </summary>
        [AccessColumnSource("ERPays")]
        public virtual short? ERPays { get; set; }

        /// <summary>
        /// Gets or sets the value for the IncForVariance property.
        /// </summary>
        [AccessColumnSource("IncForVariance")]
        public virtual int? IncForVariance { get; set; }

        /// <summary>
        /// Gets or sets the value for the VarianceType property.
        /// </summary>
        [AccessColumnSource("VarianceType")]
        public virtual int? VarianceType { get; set; }

        /// <summary>
        /// Gets or sets the value for the VarianceAmount property.
        /// </summary>
        [AccessColumnSource("VarianceAmount")]
        public virtual double? VarianceAmount { get; set; }

        /// <summary>
        /// Gets or sets the value for the VarianceTypeText property.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("VarianceTypeText")]
        public virtual string VarianceTypeText { get; set; }

        /// <summary>
        /// Gets or sets the value for the InclRateMinWage property.
        /// </summary>
        [AccessColumnSource("InclRateMinWage")]
        public virtual int? InclRateMinWage { get; set; }

        /// <summary>
        /// Gets or sets the value for the InclHoursMinWage property.
        /// </summary>
        [AccessColumnSource("InclHoursMinWage")]
        public virtual int? InclHoursMinWage { get; set; }

        /// <summary>
        /// Gets or sets the value for the IncForTimesheets property.
        /// </summary>
        [AccessColumnSource("IncForTimesheets")]
        public virtual int? IncForTimesheets { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <param name="validationContext">An <see cref="IEntityValidationContext"/> instance.</param>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // A missing UID adds one result for "UID". Enumeration then carries on into the
            // attribute checks rather than stopping.
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Because this method is an iterator, nothing is checked until the caller enumerates
            // the results. Each enumeration runs the checks again.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext)) 
            {
                yield return result;
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="ViewDeductionTypesEntity"/>.
        /// </returns>
        public virtual object Clone()
        {
            // Only column values are copied. The clone gets new UID and Parent objects from its
            // field initialisers, not this instance's UID and Parent.
            return new ViewDeductionTypesEntity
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
                AutoenrolmentFlag = this.AutoenrolmentFlag,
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
            };
        }

        #endregion

        #region IEquatable<Entity> Members

        public override int GetHashCode()
        {
            // The hash is seeded with 37 and folds in every column value, in declaration order.
            // UID is left out, so rows with equal values but different keys hash alike.
            int hashCode = 37;

            Entity.Hash(ref hashCode, this.DednReference);
            Entity.Hash(ref hashCode, this.Status);
            Entity.Hash(ref hashCode, this.Description);
            Entity.Hash(ref hashCode, this.HrsNo);
            Entity.Hash(ref hashCode, this.RateAmt);
            Entity.Hash(ref hashCode, this.TaxFlag);
            Entity.Hash(ref hashCode, this.NICFlag);
            Entity.Hash(ref hashCode, this.PensnFlag);
            Entity.Hash(ref hashCode, this.CCAEOFlag);
            Entity.Hash(ref hashCode, this.CTAEOFlag);
            Entity.Hash(ref hashCode, this.OtherAttachFlag);
            Entity.Hash(ref hashCode, this.CustomReportOrder);
            Entity.Hash(ref hashCode, this.AVCFlag);
            Entity.Hash(ref hashCode, this.APCFlag);
            Entity.Hash(ref hashCode, this.IncludePensionableHoursFlag);
            Entity.Hash(ref hashCode, this.AutoenrolmentFlag);
            Entity.Hash(ref hashCode, this.BatchOrderWeekly);
            Entity.Hash(ref hashCode, this.BatchOrderTwoWeekly);
            Entity.Hash(ref hashCode, this.BatchOrderFourWeekly);
            Entity.Hash(ref hashCode, this.BatchOrderMonthly);
            Entity.Hash(ref hashCode, this.AutoAdv);
            Entity.Hash(ref hashCode, this.HolidayAccrual);
            Entity.Hash(ref hashCode, this.ClearYE);
            Entity.Hash(ref hashCode, this.Inc12Week);
            Entity.Hash(ref hashCode, this.ERPays);
            Entity.Hash(ref hashCode, this.IncForVariance);
            Entity.Hash(ref hashCode, this.VarianceType);
            Entity.Hash(ref hashCode, this.VarianceAmount);
            Entity.Hash(ref hashCode, this.VarianceTypeText);
            Entity.Hash(ref hashCode, this.InclRateMinWage);
            Entity.Hash(ref hashCode, this.InclHoursMinWage);
            Entity.Hash(ref hashCode, this.IncForTimesheets);

            return hashCode;
        }

        #endregion
    }
}
