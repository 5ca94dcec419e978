namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;

    using SDK.DomainServices.Interfaces;

    [AccessTableSource("view_payslipdeductions")]
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(ViewPayslipDeductionsEntityMetadata))]
    public partial class ViewPayslipDeductionsEntity : IDomainEntity
    {
        /// <summary>
        /// Gets or set the UID on the entity.
        /// </summary>
        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                // The cast throws InvalidCastException for an IIdentifier that is not a
                // ViewPayslipDeductionsIdentifier. A null value passes the cast and leaves uid
                // null.
                this.uid = (ViewPayslipDeductionsIdentifier)value;
            }
        }

        /// <summary>
        /// Gets or sets the parent identifier of the entity. 
        /// </summary>
        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }

            set
            {
                // When uid is null, a fresh identifier replaces it, so UID reads non-null after
                // any assignment to Parent.
                if (this.uid == null)
                {
                    this.uid = new ViewPayslipDeductionsIdentifier();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the entity has a parent. 
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                // Every row of this view belongs to a company, so this is always true;
                // ParentIdentityType gives the parent's identity type.
                return true;
            }
        }

        /// <summary>
        /// Gets the type of the identity of the entity. 
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewPayslipDeductionsIdentifier);
            }
        }

        /// <summary>
        /// Gets the type of the parent identityof the entity.  
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get
            {
                // This must stay the type of the parent field, CompanyIdentifier, for the parent
                // to be resolved consistently.
                return typeof(CompanyIdentifier);
            }
        }

        /// <summary>
        /// Validates the entity.
        /// </summary>
        /// <param name="validationContext">The validation context.</param>
        /// <returns>
        /// A set of validation results. 
        /// </returns>
        public virtual System.Collections.Generic.IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Validate is an iterator, so none of these checks run until the caller enumerates the
            // results. The UID check is yielded first, ahead of the attribute-driven results.
            if (this.UID == null)
            {
                // The field initialiser gives uid a value, so UID is null here only after null was
                // assigned through the UID setter.
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // The foreach casts each IValidationResult to ValidationResult, so an element of any
            // other implementing type throws InvalidCastException during enumeration.
            foreach (ValidationResult result in EntityValidator.Validate<ViewPayslipDeductionsEntity>(this, validationContext))
            {
                yield return result;
            }
        }

        /// <summary>
        /// Field initialisers run before the constructor body, so every new instance starts with
        /// non-null uid and parent values.
        /// </summary>
        private ViewPayslipDeductionsIdentifier uid = new ViewPayslipDeductionsIdentifier();

        private CompanyIdentifier parent = new CompanyIdentifier();
    }

    /// <summary>The ViewPayslipDeductionsEntity entity.</summary>
    public partial class ViewPayslipDeductionsEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewPayslipDeductionsEntity"/> class.
        /// </summary>
        public ViewPayslipDeductionsEntity()
        {
            // Numeric columns start at 0 rather than null, so a new row reads 0 for counts and
            // amounts. HistoryRef and the Desc columns are not set here and stay null.
            this.NumItems = 0;

            // Each deduction line, 1 to 30, has Hours, Rate, Total and Holiday set to 0 in the
            // same order as the properties below. A line added or removed must be changed here, in
            // Clone and in GetHashCode alike.
            this.Hours1 = 0;

            this.Rate1 = 0;

            this.Total1 = 0;

            this.Holiday1 = 0;

            this.Hours2 = 0;

            this.Rate2 = 0;

            this.Total2 = 0;

            this.Holiday2 = 0;

            this.Hours3 = 0;

            this.Rate3 = 0;

            this.Total3 = 0;

            this.Holiday3 = 0;

            this.Hours4 = 0;

            this.Rate4 = 0;

            this.Total4 = 0;

            this.Holiday4 = 0;

            this.Hours5 = 0;

            this.Rate5 = 0;

            this.Total5 = 0;

            this.Holiday5 = 0;

            this.Hours6 = 0;

            this.Rate6 = 0;

            this.Total6 = 0;

            this.Holiday6 = 0;

            this.Hours7 = 0;

            this.Rate7 = 0;

            this.Total7 = 0;

            this.Holiday7 = 0;

            this.Hours8 = 0;

            this.Rate8 = 0;

            this.Total8 = 0;

            this.Holiday8 = 0;

            this.Hours9 = 0;

            this.Rate9 = 0;

            this.Total9 = 0;

            this.Holiday9 = 0;

            this.Hours10 = 0;

            this.Rate10 = 0;

            this.Total10 = 0;

            this.Holiday10 = 0;

            this.Hours11 = 0;

            this.Rate11 = 0;

            this.Total11 = 0;

            this.Holiday11 = 0;

            this.Hours12 = 0;

            this.Rate12 = 0;

            this.Total12 = 0;

            this.Holiday12 = 0;

            this.Hours13 = 0;

            this.Rate13 = 0;

            this.Total13 = 0;

            this.Holiday13 = 0;

            this.Hours14 = 0;

            this.Rate14 = 0;

            this.Total14 = 0;

            this.Holiday14 = 0;

            this.Hours15 = 0;

            this.Rate15 = 0;

            this.Total15 = 0;

            this.Holiday15 = 0;

            this.Hours16 = 0;

            this.Rate16 = 0;

            this.Total16 = 0;

            this.Holiday16 = 0;

            this.Hours17 = 0;

            this.Rate17 = 0;

            this.Total17 = 0;

            this.Holiday17 = 0;

            this.Hours18 = 0;

            this.Rate18 = 0;

            this.Total18 = 0;

            this.Holiday18 = 0;

            this.Hours19 = 0;

            this.Rate19 = 0;

            this.Total19 = 0;

            this.Holiday19 = 0;

            this.Hours20 = 0;

            this.Rate20 = 0;

            this.Total20 = 0;

            this.Holiday20 = 0;

            this.Hours21 = 0;

            this.Rate21 = 0;

            this.Total21 = 0;

            this.Holiday21 = 0;

            this.Hours22 = 0;

            this.Rate22 = 0;

            this.Total22 = 0;

            this.Holiday22 = 0;

            this.Hours23 = 0;

            this.Rate23 = 0;

            this.Total23 = 0;

            this.Holiday23 = 0;

            this.Hours24 = 0;

            this.Rate24 = 0;

            this.Total24 = 0;

            this.Holiday24 = 0;

            this.Hours25 = 0;

            this.Rate25 = 0;

            this.Total25 = 0;

            this.Holiday25 = 0;

            this.Hours26 = 0;

            this.Rate26 = 0;

            this.Total26 = 0;

            this.Holiday26 = 0;

            this.Hours27 = 0;

            this.Rate27 = 0;

            this.Total27 = 0;

            this.Holiday27 = 0;

            this.Hours28 = 0;

            this.Rate28 = 0;

            this.Total28 = 0;

            this.Holiday28 = 0;

            this.Hours29 = 0;

            this.Rate29 = 0;

            this.Total29 = 0;

            this.Holiday29 = 0;

            this.Hours30 = 0;

            this.Rate30 = 0;

            this.Total30 = 0;

            this.Holiday30 = 0;
        }

        /// <summary>Gets or sets the NumItems.</summary>
        [AccessColumnSource("NumItems")]

        public virtual short? NumItems { get; set; }

        /// <summary>Gets or sets the HistoryRef.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("HistoryRef")]

        public virtual string HistoryRef { get; set; }

        /// <summary>Gets or sets the Desc1.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc1")]

        public virtual string Desc1 { get; set; }

        /// <summary>Gets or sets the Hours1.</summary>
        [AccessColumnSource("Hours1")]

        public virtual double? Hours1 { get; set; }

        /// <summary>Gets or sets the Rate1.</summary>
        [AccessColumnSource("Rate1")]

        public virtual double? Rate1 { get; set; }

        /// <summary>Gets or sets the Total1.</summary>
        [AccessColumnSource("Total1")]

        public virtual double? Total1 { get; set; }

        /// <summary>Gets or sets the Holiday1.</summary>
        [AccessColumnSource("Holiday1")]

        public virtual double? Holiday1 { get; set; }

        /// <summary>Gets or sets the Desc2.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc2")]

        public virtual string Desc2 { get; set; }

        /// <summary>Gets or sets the Hours2.</summary>
        [AccessColumnSource("Hours2")]

        public virtual double? Hours2 { get; set; }

        /// <summary>Gets or sets the Rate2.</summary>
        [AccessColumnSource("Rate2")]

        public virtual double? Rate2 { get; set; }

        /// <summary>Gets or sets the Total2.</summary>
        [AccessColumnSource("Total2")]

        public virtual double? Total2 { get; set; }

        /// <summary>Gets or sets the Holiday2.</summary>
        [AccessColumnSource("Holiday2")]

        public virtual double? Holiday2 { get; set; }

        /// <summary>Gets or sets the Desc3.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc3")]

        public virtual string Desc3 { get; set; }

        /// <summary>Gets or sets the Hours3.</summary>
        [AccessColumnSource("Hours3")]

        public virtual double? Hours3 { get; set; }

        /// <summary>Gets or sets the Rate3.</summary>
        [AccessColumnSource("Rate3")]

        public virtual double? Rate3 { get; set; }

        /// <summary>Gets or sets the Total3.</summary>
        [AccessColumnSource("Total3")]

        public virtual double? Total3 { get; set; }

        /// <summary>Gets or sets the Holiday3.</summary>
        [AccessColumnSource("Holiday3")]

        public virtual double? Holiday3 { get; set; }

        /// <summary>Gets or sets the Desc4.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc4")]

        public virtual string Desc4 { get; set; }

        /// <summary>Gets or sets the Hours4.</summary>
        [AccessColumnSource("Hours4")]

        public virtual double? Hours4 { get; set; }

        /// <summary>Gets or sets the Rate4.</summary>
        [AccessColumnSource("Rate4")]

        public virtual double? Rate4 { get; set; }

        /// <summary>Gets or sets the Total4.</summary>
        [AccessColumnSource("Total4")]

        public virtual double? Total4 { get; set; }

        /// <summary>Gets or sets the Holiday4.</summary>
        [AccessColumnSource("Holiday4")]

        public virtual double? Holiday4 { get; set; }

        /// <summary>Gets or sets the Desc5.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc5")]

        public virtual string Desc5 { get; set; }

        /// <summary>Gets or sets the Hours5.</summary>
        [AccessColumnSource("Hours5")]

        public virtual double? Hours5 { get; set; }

        /// <summary>Gets or sets the Rate5.</summary>
        [AccessColumnSource("Rate5")]

        public virtual double? Rate5 { get; set; }

        /// <summary>Gets or sets the Total5.</summary>
        [AccessColumnSource("Total5")]

        public virtual double? Total5 { get; set; }

        /// <summary>Gets or sets the Holiday5.</summary>
        [AccessColumnSource("Holiday5")]

        public virtual double? Holiday5 { get; set; }

        /// <summary>Gets or sets the Desc6.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc6")]

        public virtual string Desc6 { get; set; }

        /// <summary>Gets or sets the Hours6.</summary>
        [AccessColumnSource("Hours6")]

        public virtual double? Hours6 { get; set; }

        /// <summary>Gets or sets the Rate6.</summary>
        [AccessColumnSource("Rate6")]

        public virtual double? Rate6 { get; set; }

        /// <summary>Gets or sets the Total6.</summary>
        [AccessColumnSource("Total6")]

        public virtual double? Total6 { get; set; }

        /// <summary>Gets or sets the Holiday6.</summary>
        [AccessColumnSource("Holiday6")]

        public virtual double? Holiday6 { get; set; }

        /// <summary>Gets or sets the Desc7.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc7")]

        public virtual string Desc7 { get; set; }

        /// <summary>Gets or sets the Hours7.</summary>
        [AccessColumnSource("Hours7")]

        public virtual double? Hours7 { get; set; }

        /// <summary>Gets or sets the Rate7.</summary>
        [AccessColumnSource("Rate7")]

        public virtual double? Rate7 { get; set; }

        /// <summary>Gets or sets the Total7.</summary>
        [AccessColumnSource("Total7")]

        public virtual double? Total7 { get; set; }

        /// <summary>Gets or sets the Holiday7.</summary>
        [AccessColumnSource("Holiday7")]

        public virtual double? Holiday7 { get; set; }

        /// <summary>Gets or sets the Desc8.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc8")]

        public virtual string Desc8 { get; set; }

        /// <summary>Gets or sets the Hours8.</summary>
        [AccessColumnSource("Hours8")]

        public virtual double? Hours8 { get; set; }

        /// <summary>Gets or sets the Rate8.</summary>
        [AccessColumnSource("Rate8")]

        public virtual double? Rate8 { get; set; }

        /// <summary>Gets or sets the Total8.</summary>
        [AccessColumnSource("Total8")]

        public virtual double? Total8 { get; set; }

        /// <summary>Gets or sets the Holiday8.</summary>
        [AccessColumnSource("Holiday8")]

        public virtual double? Holiday8 { get; set; }

        /// <summary>Gets or sets the Desc9.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc9")]

        public virtual string Desc9 { get; set; }

        /// <summary>Gets or sets the Hours9.</summary>
        [AccessColumnSource("Hours9")]

        public virtual double? Hours9 { get; set; }

        /// <summary>Gets or sets the Rate9.</summary>
        [AccessColumnSource("Rate9")]

        public virtual double? Rate9 { get; set; }

        /// <summary>Gets or sets the Total9.</summary>
        [AccessColumnSource("Total9")]

        public virtual double? Total9 { get; set; }

        /// <summary>Gets or sets the Holiday9.</summary>
        [AccessColumnSource("Holiday9")]

        public virtual double? Holiday9 { get; set; }

        /// <summary>Gets or sets the Desc10.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc10")]

        public virtual string Desc10 { get; set; }

        /// <summary>Gets or sets the Hours10.</summary>
        [AccessColumnSource("Hours10")]

        public virtual double? Hours10 { get; set; }

        /// <summary>Gets or sets the Rate10.</summary>
        [AccessColumnSource("Rate10")]

        public virtual double? Rate10 { get; set; }

        /// <summary>Gets or sets the Total10.</summary>
        [AccessColumnSource("Total10")]

        public virtual double? Total10 { get; set; }

        /// <summary>Gets or sets the Holiday10.</summary>
        [AccessColumnSource("Holiday10")]

        public virtual double? Holiday10 { get; set; }

        /// <summary>Gets or sets the Desc11.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc11")]

        public virtual string Desc11 { get; set; }

        /// <summary>Gets or sets the Hours11.</summary>
        [AccessColumnSource("Hours11")]

        public virtual double? Hours11 { get; set; }

        /// <summary>Gets or sets the Rate11.</summary>
        [AccessColumnSource("Rate11")]

        public virtual double? Rate11 { get; set; }

        /// <summary>Gets or sets the Total11.</summary>
        [AccessColumnSource("Total11")]

        public virtual double? Total11 { get; set; }

        /// <summary>Gets or sets the Holiday11.</summary>
        [AccessColumnSource("Holiday11")]

        public virtual double? Holiday11 { get; set; }

        /// <summary>Gets or sets the Desc12.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc12")]

        public virtual string Desc12 { get; set; }

        /// <summary>Gets or sets the Hours12.</summary>
        [AccessColumnSource("Hours12")]

        public virtual double? Hours12 { get; set; }

        /// <summary>Gets or sets the Rate12.</summary>
        [AccessColumnSource("Rate12")]

        public virtual double? Rate12 { get; set; }

        /// <summary>Gets or sets the Total12.</summary>
        [AccessColumnSource("Total12")]

        public virtual double? Total12 { get; set; }

        /// <summary>Gets or sets the Holiday12.</summary>
        [AccessColumnSource("Holiday12")]

        public virtual double? Holiday12 { get; set; }

        /// <summary>Gets or sets the Desc13.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc13")]

        public virtual string Desc13 { get; set; }

        /// <summary>Gets or sets the Hours13.</summary>
        [AccessColumnSource("Hours13")]

        public virtual double? Hours13 { get; set; }

        /// <summary>Gets or sets the Rate13.</summary>
        [AccessColumnSource("Rate13")]

        public virtual double? Rate13 { get; set; }

        /// <summary>Gets or sets the Total13.</summary>
        [AccessColumnSource("Total13")]

        public virtual double? Total13 { get; set; }

        /// <summary>Gets or sets the Holiday13.</summary>
        [AccessColumnSource("Holiday13")]

        public virtual double? Holiday13 { get; set; }

        /// <summary>Gets or sets the Desc14.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc14")]

        public virtual string Desc14 { get; set; }

        /// <summary>Gets or sets the Hours14.</summary>
        [AccessColumnSource("Hours14")]

        public virtual double? Hours14 { get; set; }

        /// <summary>Gets or sets the Rate14.</summary>
        [AccessColumnSource("Rate14")]

        public virtual double? Rate14 { get; set; }

        /// <summary>Gets or sets the Total14.</summary>
        [AccessColumnSource("Total14")]

        public virtual double? Total14 { get; set; }

        /// <summary>Gets or sets the Holiday14.</summary>
        [AccessColumnSource("Holiday14")]

        public virtual double? Holiday14 { get; set; }

        /// <summary>Gets or sets the Desc15.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc15")]

        public virtual string Desc15 { get; set; }

        /// <summary>Gets or sets the Hours15.</summary>
        [AccessColumnSource("Hours15")]

        public virtual double? Hours15 { get; set; }

        /// <summary>Gets or sets the Rate15.</summary>
        [AccessColumnSource("Rate15")]

        public virtual double? Rate15 { get; set; }

        /// <summary>Gets or sets the Total15.</summary>
        [AccessColumnSource("Total15")]

        public virtual double? Total15 { get; set; }

        /// <summary>Gets or sets the Holiday15.</summary>
        [AccessColumnSource("Holiday15")]

        public virtual double? Holiday15 { get; set; }

        /// <summary>Gets or sets the Desc16.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc16")]

        public virtual string Desc16 { get; set; }

        /// <summary>Gets or sets the Hours16.</summary>
        [AccessColumnSource("Hours16")]

        public virtual double? Hours16 { get; set; }

        /// <summary>Gets or sets the Rate16.</summary>
        [AccessColumnSource("Rate16")]

        public virtual double? Rate16 { get; set; }

        /// <summary>Gets or sets the Total16.</summary>
        [AccessColumnSource("Total16")]

        public virtual double? Total16 { get; set; }

        /// <summary>Gets or sets the Holiday16.</summary>
        [AccessColumnSource("Holiday16")]

        public virtual double? Holiday16 { get; set; }

        /// <summary>Gets or sets the Desc17.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc17")]

        public virtual string Desc17 { get; set; }

        /// <summary>Gets or sets the Hours17.</summary>
        [AccessColumnSource("Hours17")]

        public virtual double? Hours17 { get; set; }

        /// <summary>Gets or sets the Rate17.</summary>
        [AccessColumnSource("Rate17")]

        public virtual double? Rate17 { get; set; }

        /// <summary>Gets or sets the Total17.</summary>
        [AccessColumnSource("Total17")]

        public virtual double? Total17 { get; set; }

        /// <summary>Gets or sets the Holiday17.</summary>
        [AccessColumnSource("Holiday17")]

        public virtual double? Holiday17 { get; set; }

        /// <summary>Gets or sets the Desc18.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc18")]

        public virtual string Desc18 { get; set; }

        /// <summary>Gets or sets the Hours18.</summary>
        [AccessColumnSource("Hours18")]

        public virtual double? Hours18 { get; set; }

        /// <summary>Gets or sets the Rate18.</summary>
        [AccessColumnSource("Rate18")]

        public virtual double? Rate18 { get; set; }

        /// <summary>Gets or sets the Total18.</summary>
        [AccessColumnSource("Total18")]

        public virtual double? Total18 { get; set; }

        /// <summary>Gets or sets the Holiday18.</summary>
        [AccessColumnSource("Holiday18")]

        public virtual double? Holiday18 { get; set; }

        /// <summary>Gets or sets the Desc19.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc19")]

        public virtual string Desc19 { get; set; }

        /// <summary>Gets or sets the Hours19.</summary>
        [AccessColumnSource("Hours19")]

        public virtual double? Hours19 { get; set; }

        /// <summary>Gets or sets the Rate19.</summary>
        [AccessColumnSource("Rate19")]

        public virtual double? Rate19 { get; set; }

        /// <summary>Gets or sets the Total19.</summary>
        [AccessColumnSource("Total19")]

        public virtual double? Total19 { get; set; }

        /// <summary>Gets or sets the Holiday19.</summary>
        [AccessColumnSource("Holiday19")]

        public virtual double? Holiday19 { get; set; }

        /// <summary>Gets or sets the Desc20.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc20")]

        public virtual string Desc20 { get; set; }

        /// <summary>Gets or sets the Hours20.</summary>
        [AccessColumnSource("Hours20")]

        public virtual double? Hours20 { get; set; }

        /// <summary>Gets or sets the Rate20.</summary>
        [AccessColumnSource("Rate20")]

        public virtual double? Rate20 { get; set; }

        /// <summary>Gets or sets the Total20.</summary>
        [AccessColumnSource("Total20")]

        public virtual double? Total20 { get; set; }

        /// <summary>Gets or sets the Holiday20.</summary>
        [AccessColumnSource("Holiday20")]

        public virtual double? Holiday20 { get; set; }

        /// <summary>Gets or sets the Desc21.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc21")]

        public virtual string Desc21 { get; set; }

        /// <summary>Gets or sets the Hours21.</summary>
        [AccessColumnSource("Hours21")]

        public virtual double? Hours21 { get; set; }

        /// <summary>Gets or sets the Rate21.</summary>
        [AccessColumnSource("Rate21")]

        public virtual double? Rate21 { get; set; }

        /// <summary>Gets or sets the Total21.</summary>
        [AccessColumnSource("Total21")]

        public virtual double? Total21 { get; set; }

        /// <summary>Gets or sets the Holiday21.</summary>
        [AccessColumnSource("Holiday21")]

        public virtual double? Holiday21 { get; set; }

        /// <summary>Gets or sets the Desc22.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc22")]

        public virtual string Desc22 { get; set; }

        /// <summary>Gets or sets the Hours22.</summary>
        [AccessColumnSource("Hours22")]

        public virtual double? Hours22 { get; set; }

        /// <summary>Gets or sets the Rate22.</summary>
        [AccessColumnSource("Rate22")]

        public virtual double? Rate22 { get; set; }

        /// <summary>Gets or sets the Total22.</summary>
        [AccessColumnSource("Total22")]

        public virtual double? Total22 { get; set; }

        /// <summary>Gets or sets the Holiday22.</summary>
        [AccessColumnSource("Holiday22")]

        public virtual double? Holiday22 { get; set; }

        /// <summary>Gets or sets the Desc23.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc23")]

        public virtual string Desc23 { get; set; }

        /// <summary>Gets or sets the Hours23.</summary>
        [AccessColumnSource("Hours23")]

        public virtual double? Hours23 { get; set; }

        /// <summary>Gets or sets the Rate23.</summary>
        [AccessColumnSource("Rate23")]

        public virtual double? Rate23 { get; set; }

        /// <summary>Gets or sets the Total23.</summary>
        [AccessColumnSource("Total23")]

        public virtual double? Total23 { get; set; }

        /// <summary>Gets or sets the Holiday23.</summary>
        [AccessColumnSource("Holiday23")]

        public virtual double? Holiday23 { get; set; }

        /// <summary>Gets or sets the Desc24.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc24")]

        public virtual string Desc24 { get; set; }

        /// <summary>Gets or sets the Hours24.</summary>
        [AccessColumnSource("Hours24")]

        public virtual double? Hours24 { get; set; }

        /// <summary>Gets or sets the Rate24.</summary>
        [AccessColumnSource("Rate24")]

        public virtual double? Rate24 { get; set; }

        /// <summary>Gets or sets the Total24.</summary>
        [AccessColumnSource("Total24")]

        public virtual double? Total24 { get; set; }

        /// <summary>Gets or sets the Holiday24.</summary>
        [AccessColumnSource("Holiday24")]

        public virtual double? Holiday24 { get; set; }

        /// <summary>Gets or sets the Desc25.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc25")]

        public virtual string Desc25 { get; set; }

        /// <summary>Gets or sets the Hours25.</summary>
        [AccessColumnSource("Hours25")]

        public virtual double? Hours25 { get; set; }

        /// <summary>Gets or sets the Rate25.</summary>
        [AccessColumnSource("Rate25")]

        public virtual double? Rate25 { get; set; }

        /// <summary>Gets or sets the Total25.</summary>
        [AccessColumnSource("Total25")]

        public virtual double? Total25 { get; set; }

        /// <summary>Gets or sets the Holiday25.</summary>
        [AccessColumnSource("Holiday25")]

        public virtual double? Holiday25 { get; set; }

        /// <summary>Gets or sets the Desc26.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc26")]

        public virtual string Desc26 { get; set; }

        /// <summary>Gets or sets the Hours26.</summary>
        [AccessColumnSource("Hours26")]

        public virtual double? Hours26 { get; set; }

        /// <summary>Gets or sets the Rate26.</summary>
        [AccessColumnSource("Rate26")]

        public virtual double? Rate26 { get; set; }

        /// <summary>Gets or sets the Total26.</summary>
        [AccessColumnSource("Total26")]

        public virtual double? Total26 { get; set; }

        /// <summary>Gets or sets the Holiday26.</summary>
        [AccessColumnSource("Holiday26")]

        public virtual double? Holiday26 { get; set; }

        /// <summary>Gets or sets the Desc27.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc27")]

        public virtual string Desc27 { get; set; }

        /// <summary>Gets or sets the Hours27.</summary>
        [AccessColumnSource("Hours27")]

        public virtual double? Hours27 { get; set; }

        /// <summary>Gets or sets the Rate27.</summary>
        [AccessColumnSource("Rate27")]

        public virtual double? Rate27 { get; set; }

        /// <summary>Gets or sets the Total27.</summary>
        [AccessColumnSource("Total27")]

        public virtual double? Total27 { get; set; }

        /// <summary>Gets or sets the Holiday27.</summary>
        [AccessColumnSource("Holiday27")]

        public virtual double? Holiday27 { get; set; }

        /// <summary>Gets or sets the Desc28.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc28")]

        public virtual string Desc28 { get; set; }

        /// <summary>Gets or sets the Hours28.</summary>
        [AccessColumnSource("Hours28")]

        public virtual double? Hours28 { get; set; }

        /// <summary>Gets or sets the Rate28.</summary>
        [AccessColumnSource("Rate28")]

        public virtual double? Rate28 { get; set; }

        /// <summary>Gets or sets the Total28.</summary>
        [AccessColumnSource("Total28")]

        public virtual double? Total28 { get; set; }

        /// <summary>Gets or sets the Holiday28.</summary>
        [AccessColumnSource("Holiday28")]

        public virtual double? Holiday28 { get; set; }

        /// <summary>Gets or sets the Desc29.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc29")]

        public virtual string Desc29 { get; set; }

        /// <summary>Gets or sets the Hours29.</summary>
        [AccessColumnSource("Hours29")]

        public virtual double? Hours29 { get; set; }

        /// <summary>Gets or sets the Rate29.</summary>
        [AccessColumnSource("Rate29")]

        public virtual double? Rate29 { get; set; }

        /// <summary>Gets or sets the Total29.</summary>
        [AccessColumnSource("Total29")]

        public virtual double? Total29 { get; set; }

        /// <summary>Gets or sets the Holiday29.</summary>
        [AccessColumnSource("Holiday29")]

        public virtual double? Holiday29 { get; set; }

        /// <summary>Gets or sets the Desc30.</summary>
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc30")]

        public virtual string Desc30 { get; set; }

        /// <summary>Gets or sets the Hours30.</summary>
        [AccessColumnSource("Hours30")]

        public virtual double? Hours30 { get; set; }

        /// <summary>Gets or sets the Rate30.</summary>
        [AccessColumnSource("Rate30")]

        public virtual double? Rate30 { get; set; }

        /// <summary>Gets or sets the Total30.</summary>
        [AccessColumnSource("Total30")]

        public virtual double? Total30 { get; set; }

        /// <summary>Gets or sets the Holiday30.</summary>
        [AccessColumnSource("Holiday30")]

        public virtual double? Holiday30 { get; set; }

        /// <summary>
        /// Instantiates a new instance that is a deep copy of this instance. 
        /// </summary>
        /// <returns>The cloned instance.</returns>
        public virtual object Clone()
        {
            // Only the mapped columns are copied. The clone's uid and parent come from the field
            // initialisers as fresh identifiers, not from this instance. Strings are shared
            // references, which is harmless because they are immutable, and the nullable numbers
            // are copied by value.
            return new ViewPayslipDeductionsEntity
            {
                NumItems = this.NumItems,
                HistoryRef = this.HistoryRef,
                Desc1 = this.Desc1,
                Hours1 = this.Hours1,
                Rate1 = this.Rate1,
                Total1 = this.Total1,
                Holiday1 = this.Holiday1,
                Desc2 = this.Desc2,
                Hours2 = this.Hours2,
                Rate2 = this.Rate2,
                Total2 = this.Total2,
                Holiday2 = this.Holiday2,
                Desc3 = this.Desc3,
                Hours3 = this.Hours3,
                Rate3 = this.Rate3,
                Total3 = this.Total3,
                Holiday3 = this.Holiday3,
                Desc4 = this.Desc4,
                Hours4 = this.Hours4,
                Rate4 = this.Rate4,
                Total4 = this.Total4,
                Holiday4 = this.Holiday4,
                Desc5 = this.Desc5,
                Hours5 = this.Hours5,
                Rate5 = this.Rate5,
                Total5 = this.Total5,
                Holiday5 = this.Holiday5,
                Desc6 = this.Desc6,
                Hours6 = this.Hours6,
                Rate6 = this.Rate6,
                Total6 = this.Total6,
                Holiday6 = this.Holiday6,
                Desc7 = this.Desc7,
                Hours7 = this.Hours7,
                Rate7 = this.Rate7,
                Total7 = this.Total7,
                Holiday7 = this.Holiday7,
                Desc8 = this.Desc8,
                Hours8 = this.Hours8,
                Rate8 = this.Rate8,
                Total8 = this.Total8,
                Holiday8 = this.Holiday8,
                Desc9 = this.Desc9,
                Hours9 = this.Hours9,
                Rate9 = this.Rate9,
                Total9 = this.Total9,
                Holiday9 = this.Holiday9,
                Desc10 = this.Desc10,
                Hours10 = this.Hours10,
                Rate10 = this.Rate10,
                Total10 = this.Total10,
                Holiday10 = this.Holiday10,
                Desc11 = this.Desc11,
                Hours11 = this.Hours11,
                Rate11 = this.Rate11,
                Total11 = this.Total11,
                Holiday11 = this.Holiday11,
                Desc12 = this.Desc12,
                Hours12 = this.Hours12,
                Rate12 = this.Rate12,
                Total12 = this.Total12,
                Holiday12 = this.Holiday12,
                Desc13 = this.Desc13,
                Hours13 = this.Hours13,
                Rate13 = this.Rate13,
                Total13 = this.Total13,
                Holiday13 = this.Holiday13,
                Desc14 = this.Desc14,
                Hours14 = this.Hours14,
                Rate14 = this.Rate14,
                Total14 = this.Total14,
                Holiday14 = this.Holiday14,
                Desc15 = this.Desc15,
                Hours15 = this.Hours15,
                Rate15 = this.Rate15,
                Total15 = this.Total15,
                Holiday15 = this.Holiday15,
                Desc16 = this.Desc16,
                Hours16 = this.Hours16,
                Rate16 = this.Rate16,
                Total16 = this.Total16,
                Holiday16 = this.Holiday16,
                Desc17 = this.Desc17,
                Hours17 = this.Hours17,
                Rate17 = this.Rate17,
                Total17 = this.Total17,
                Holiday17 = this.Holiday17,
                Desc18 = this.Desc18,
                Hours18 = this.Hours18,
                Rate18 = this.Rate18,
                Total18 = this.Total18,
                Holiday18 = this.Holiday18,
                Desc19 = this.Desc19,
                Hours19 = this.Hours19,
                Rate19 = this.Rate19,
                Total19 = this.Total19,
                Holiday19 = this.Holiday19,
                Desc20 = this.Desc20,
                Hours20 = this.Hours20,
                Rate20 = this.Rate20,
                Total20 = this.Total20,
                Holiday20 = this.Holiday20,
                Desc21 = this.Desc21,
                Hours21 = this.Hours21,
                Rate21 = this.Rate21,
                Total21 = this.Total21,
                Holiday21 = this.Holiday21,
                Desc22 = this.Desc22,
                Hours22 = this.Hours22,
                Rate22 = this.Rate22,
                Total22 = this.Total22,
                Holiday22 = this.Holiday22,
                Desc23 = this.Desc23,
                Hours23 = this.Hours23,
                Rate23 = this.Rate23,
                Total23 = this.Total23,
                Holiday23 = this.Holiday23,
                Desc24 = this.Desc24,
                Hours24 = this.Hours24,
                Rate24 = this.Rate24,
                Total24 = this.Total24,
                Holiday24 = this.Holiday24,
                Desc25 = this.Desc25,
                Hours25 = this.Hours25,
                Rate25 = this.Rate25,
                Total25 = this.Total25,
                Holiday25 = this.Holiday25,
                Desc26 = this.Desc26,
                Hours26 = this.Hours26,
                Rate26 = this.Rate26,
                Total26 = this.Total26,
                Holiday26 = this.Holiday26,
                Desc27 = this.Desc27,
                Hours27 = this.Hours27,
                Rate27 = this.Rate27,
                Total27 = this.Total27,
                Holiday27 = this.Holiday27,
                Desc28 = this.Desc28,
                Hours28 = this.Hours28,
                Rate28 = this.Rate28,
                Total28 = this.Total28,
                Holiday28 = this.Holiday28,
                Desc29 = this.Desc29,
                Hours29 = this.Hours29,
                Rate29 = this.Rate29,
                Total29 = this.Total29,
                Holiday29 = this.Holiday29,
                Desc30 = this.Desc30,
                Hours30 = this.Hours30,
                Rate30 = this.Rate30,
                Total30 = this.Total30,
                Holiday30 = this.Holiday30,
            };
        }

        /// <summary>
        /// Returns the hashcode for this instance.
        /// </summary>
        /// <returns>The hashcode.</returns>
        public override int GetHashCode()
        {
            // The hash starts from 37 and folds in every column in declaration order. UID and
            // Parent are not included, so two rows with equal columns but different identifiers
            // hash alike.
            int hash = 37;

            // The hash depends on settable properties, so changing a column after the entity has
            // been put in a hash-based collection changes its hash and can make it unfindable
            // there.
            Entity.Hash(ref hash, this.NumItems);

            Entity.Hash(ref hash, this.HistoryRef);

            Entity.Hash(ref hash, this.Desc1);

            Entity.Hash(ref hash, this.Hours1);

            Entity.Hash(ref hash, this.Rate1);

            Entity.Hash(ref hash, this.Total1);

            Entity.Hash(ref hash, this.Holiday1);

            Entity.Hash(ref hash, this.Desc2);

            Entity.Hash(ref hash, this.Hours2);

            Entity.Hash(ref hash, this.Rate2);

            Entity.Hash(ref hash, this.Total2);

            Entity.Hash(ref hash, this.Holiday2);

            Entity.Hash(ref hash, this.Desc3);

            Entity.Hash(ref hash, this.Hours3);

            Entity.Hash(ref hash, this.Rate3);

            Entity.Hash(ref hash, this.Total3);

            Entity.Hash(ref hash, this.Holiday3);

            Entity.Hash(ref hash, this.Desc4);

            Entity.Hash(ref hash, this.Hours4);

            Entity.Hash(ref hash, this.Rate4);

            Entity.Hash(ref hash, this.Total4);

            Entity.Hash(ref hash, this.Holiday4);

            Entity.Hash(ref hash, this.Desc5);

            Entity.Hash(ref hash, this.Hours5);

            Entity.Hash(ref hash, this.Rate5);

            Entity.Hash(ref hash, this.Total5);

            Entity.Hash(ref hash, this.Holiday5);

            Entity.Hash(ref hash, this.Desc6);

            Entity.Hash(ref hash, this.Hours6);

            Entity.Hash(ref hash, this.Rate6);

            Entity.Hash(ref hash, this.Total6);

            Entity.Hash(ref hash, this.Holiday6);

            Entity.Hash(ref hash, this.Desc7);

            Entity.Hash(ref hash, this.Hours7);

            Entity.Hash(ref hash, this.Rate7);

            Entity.Hash(ref hash, this.Total7);

            Entity.Hash(ref hash, this.Holiday7);

            Entity.Hash(ref hash, this.Desc8);

            Entity.Hash(ref hash, this.Hours8);

            Entity.Hash(ref hash, this.Rate8);

            Entity.Hash(ref hash, this.Total8);

            Entity.Hash(ref hash, this.Holiday8);

            Entity.Hash(ref hash, this.Desc9);

            Entity.Hash(ref hash, this.Hours9);

            Entity.Hash(ref hash, this.Rate9);

            Entity.Hash(ref hash, this.Total9);

            Entity.Hash(ref hash, this.Holiday9);

            Entity.Hash(ref hash, this.Desc10);

            Entity.Hash(ref hash, this.Hours10);

            Entity.Hash(ref hash, this.Rate10);

            Entity.Hash(ref hash, this.Total10);

            Entity.Hash(ref hash, this.Holiday10);

            Entity.Hash(ref hash, this.Desc11);

            Entity.Hash(ref hash, this.Hours11);

            Entity.Hash(ref hash, this.Rate11);

            Entity.Hash(ref hash, this.Total11);

            Entity.Hash(ref hash, this.Holiday11);

            Entity.Hash(ref hash, this.Desc12);

            Entity.Hash(ref hash, this.Hours12);

            Entity.Hash(ref hash, this.Rate12);

            Entity.Hash(ref hash, this.Total12);

            Entity.Hash(ref hash, this.Holiday12);

            Entity.Hash(ref hash, this.Desc13);

            Entity.Hash(ref hash, this.Hours13);

            Entity.Hash(ref hash, this.Rate13);

            Entity.Hash(ref hash, this.Total13);

            Entity.Hash(ref hash, this.Holiday13);

            Entity.Hash(ref hash, this.Desc14);

            Entity.Hash(ref hash, this.Hours14);

            Entity.Hash(ref hash, this.Rate14);

            Entity.Hash(ref hash, this.Total14);

            Entity.Hash(ref hash, this.Holiday14);

            Entity.Hash(ref hash, this.Desc15);

            Entity.Hash(ref hash, this.Hours15);

            Entity.Hash(ref hash, this.Rate15);

            Entity.Hash(ref hash, this.Total15);

            Entity.Hash(ref hash, this.Holiday15);

            Entity.Hash(ref hash, this.Desc16);

            Entity.Hash(ref hash, this.Hours16);

            Entity.Hash(ref hash, this.Rate16);

            Entity.Hash(ref hash, this.Total16);

            Entity.Hash(ref hash, this.Holiday16);

            Entity.Hash(ref hash, this.Desc17);

            Entity.Hash(ref hash, this.Hours17);

            Entity.Hash(ref hash, this.Rate17);

            Entity.Hash(ref hash, this.Total17);

            Entity.Hash(ref hash, this.Holiday17);

            Entity.Hash(ref hash, this.Desc18);

            Entity.Hash(ref hash, this.Hours18);

            Entity.Hash(ref hash, this.Rate18);

            Entity.Hash(ref hash, this.Total18);

            Entity.Hash(ref hash, this.Holiday18);

            Entity.Hash(ref hash, this.Desc19);

            Entity.Hash(ref hash, this.Hours19);

            Entity.Hash(ref hash, this.Rate19);

            Entity.Hash(ref hash, this.Total19);

            Entity.Hash(ref hash, this.Holiday19);

            Entity.Hash(ref hash, this.Desc20);

            Entity.Hash(ref hash, this.Hours20);

            Entity.Hash(ref hash, this.Rate20);

            Entity.Hash(ref hash, this.Total20);

            Entity.Hash(ref hash, this.Holiday20);

            Entity.Hash(ref hash, this.Desc21);

            Entity.Hash(ref hash, this.Hours21);

            Entity.Hash(ref hash, this.Rate21);

            Entity.Hash(ref hash, this.Total21);

            Entity.Hash(ref hash, this.Holiday21);

            Entity.Hash(ref hash, this.Desc22);

            Entity.Hash(ref hash, this.Hours22);

            Entity.Hash(ref hash, this.Rate22);

            Entity.Hash(ref hash, this.Total22);

            Entity.Hash(ref hash, this.Holiday22);

            Entity.Hash(ref hash, this.Desc23);

            Entity.Hash(ref hash, this.Hours23);

            Entity.Hash(ref hash, this.Rate23);

            Entity.Hash(ref hash, this.Total23);

            Entity.Hash(ref hash, this.Holiday23);

            Entity.Hash(ref hash, this.Desc24);

            Entity.Hash(ref hash, this.Hours24);

            Entity.Hash(ref hash, this.Rate24);

            Entity.Hash(ref hash, this.Total24);

            Entity.Hash(ref hash, this.Holiday24);

            Entity.Hash(ref hash, this.Desc25);

            Entity.Hash(ref hash, this.Hours25);

            Entity.Hash(ref hash, this.Rate25);

            Entity.Hash(ref hash, this.Total25);

            Entity.Hash(ref hash, this.Holiday25);

            Entity.Hash(ref hash, this.Desc26);

            Entity.Hash(ref hash, this.Hours26);

            Entity.Hash(ref hash, this.Rate26);

            Entity.Hash(ref hash, this.Total26);

            Entity.Hash(ref hash, this.Holiday26);

            Entity.Hash(ref hash, this.Desc27);

            Entity.Hash(ref hash, this.Hours27);

            Entity.Hash(ref hash, this.Rate27);

            Entity.Hash(ref hash, this.Total27);

            Entity.Hash(ref hash, this.Holiday27);

            Entity.Hash(ref hash, this.Desc28);

            Entity.Hash(ref hash, this.Hours28);

            Entity.Hash(ref hash, this.Rate28);

            Entity.Hash(ref hash, this.Total28);

            Entity.Hash(ref hash, this.Holiday28);

            Entity.Hash(ref hash, this.Desc29);

            Entity.Hash(ref hash, this.Hours29);

            Entity.Hash(ref hash, this.Rate29);

            Entity.Hash(ref hash, this.Total29);

            Entity.Hash(ref hash, this.Holiday29);

            Entity.Hash(ref hash, this.Desc30);

            Entity.Hash(ref hash, this.Hours30);

            Entity.Hash(ref hash, this.Rate30);

            Entity.Hash(ref hash, this.Total30);

            Entity.Hash(ref hash, this.Holiday30);

            // A row built by Clone hashes the same as its source, because Clone copies every
            // column that is hashed here.
            return hash;
        }
    }
}
