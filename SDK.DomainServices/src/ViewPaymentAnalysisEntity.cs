/*
 * Holds one row of the view_paymentanalysis source as a domain entity. The row has a count column,
 * NumItems, plus thirty numbered slots. Each slot has a description, hours, rate, total, holiday,
 * type and TotalTD column, and each property maps by AccessColumnSource to a column of exactly the
 * same name. The entity creates its own ViewPaymentAnalysisIdentifier and CompanyIdentifier when
 * it is built and exposes them through the IIdentifier and IParentIdentifier members. Validate
 * checks the identifier first and then passes the whole object to EntityValidator. Clone and
 * GetHashCode walk the same column list in the same order, and neither touches the identifiers, so
 * both work on column values alone.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    /// <summary>
    /// The table attribute names the data source. MetadataType links
    /// ViewPaymentAnalysisEntityMetadata, so tooling that honours it, such as the data-annotations
    /// type descriptor, applies attributes declared there to these properties by matching property
    /// names. Renaming a property here without renaming its counterpart there detaches those rules
    /// without any compile error.
    /// </summary>
    [AccessTableSource("view_paymentanalysis")]
    [MetadataType(typeof(ViewPaymentAnalysisEntityMetadata))]
    public class ViewPaymentAnalysisEntity : IDomainEntity
    {
        /// <summary>
        /// Backing store for UID, created eagerly so a freshly built entity already has a non-null
        /// identifier. Only the UID setter can make it null, and the Parent setter is the only code
        /// that puts a new one back. It is the value Validate's null check ends up seeing.
        /// </summary>
        private ViewPaymentAnalysisIdentifier uid = new ViewPaymentAnalysisIdentifier();
        /// <summary>
        /// Backing store for Parent. It is assigned only by this initializer, so for the life of
        /// the object Parent returns this same CompanyIdentifier instance. Clone does not copy it,
        /// so a copy gets its own fresh instance.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Typed as the IIdentifier interface rather than the concrete class. The getter hands back
        /// the stored ViewPaymentAnalysisIdentifier as is, so callers that need the concrete type
        /// must cast it back themselves.
        /// </summary>
        public virtual IIdentifier UID
        {
            get
            {
                // Returns the field directly. It is null only after null was assigned through the
                // setter and no Parent assignment has since restored it.
                return this.uid;
            }

            set
            {
                // The explicit cast narrows any IIdentifier to the concrete class. Passing an
                // identifier of another class throws InvalidCastException before the assignment,
                // so the old value stays in place. Passing null succeeds and stores null, which
                // Validate then reports as a missing UID. Passing a ViewPaymentAnalysisIdentifier
                // stores that same instance, not a copy.
                this.uid = (ViewPaymentAnalysisIdentifier)value;
            }
        }
        /// <summary>
        /// Surfaced through IParentIdentifier. Its getter returns the CompanyIdentifier created
        /// with the object, whatever has been assigned to Parent since.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }

            // The incoming value is not read by this setter; its only effect is on uid, as
            // described below.
            set
            {
                // Restores the identifier if it has been cleared. If UID was earlier set to null,
                // assigning any Parent value, null included, gives the entity a fresh
                // ViewPaymentAnalysisIdentifier. If uid is non-null, nothing happens, so an
                // existing key is never replaced here. Example: UID = null followed by Parent = x
                // leaves UID non-null, and a later Validate yields no UID error.
                if (this.uid is null)
                {
                    // Built with the same parameterless constructor the field initializer uses, so
                    // afterwards the identifier is in the same state as on a newly built entity.
                    this.uid = new ViewPaymentAnalysisIdentifier();
                }
            }


        }
        /// <summary>
        /// Constant true for every instance. It matches the parent field, which is always
        /// populated, but it does not inspect that field.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Reports the concrete identifier class, the same class the UID setter casts to. An
        /// identifier built from any other type would be rejected by that cast.
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewPaymentAnalysisIdentifier);
            }
        }

        /// <summary>
        /// Reports CompanyIdentifier, the class of the parent field. Changing one without the other
        /// would make this property describe a type Parent never returns.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }

        /// <summary>
        /// Written as an iterator, so nothing runs until the caller enumerates the result. The
        /// checks read UID and the columns as they are at enumeration time, not when Validate was
        /// called. Enumerating the sequence twice runs both the UID check and the full
        /// EntityValidator pass twice.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate (IEntityValidationContext validationContext)
        {
            // The UID check goes through the virtual property, so a subclass overriding UID
            // decides what counts as missing. Because uid starts non-null, this branch fires only
            // after null has been assigned to UID and not undone by the Parent setter.
            if(this.UID is null)
            {
                // Names "UID" as the failing member and passes the null UID itself as the
                // offending value. Parent, which is never null here, is passed along with it.
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // A UID error does not stop this step. EntityValidator still runs over the whole
            // entity, and each of its results is yielded unchanged after the UID error. A caller
            // can therefore receive the identifier error and column errors in one sequence,
            // identifier error first.
            foreach (var err in EntityValidator.Validate(this, validationContext))
            {
                yield return err;
            }
            
        }
    
        /// <summary>
        /// Zeroes NumItems and the five numeric columns of every slot: 1 + 30 × 5 = 151
        /// assignments, so a fresh entity reports 0 rather than null for them. DescN and TypeN are
        /// not assigned and stay null. Object initializers, as in Clone, run after this body, so
        /// values set there overwrite these zeros, including with null.
        /// </summary>
        public ViewPaymentAnalysisEntity()
        {
            // The literal 0 is a constant that fits Int16, so it converts implicitly to Int16? and
            // a new entity's NumItems is 0, not null.
            this.NumItems = 0;
            this.Hours1 = 0;
            this.Rate1 = 0;
            this.Total1 = 0;
            this.Holiday1 = 0;
            // TotalTD1 is the fifth and last numeric column zeroed in each slot's group of
            // assignments.
            this.TotalTD1 = 0;
            // Slot 2 starts here, and the same five-assignment group repeats unchanged through
            // slot 30.
            this.Hours2 = 0;
            this.Rate2 = 0;
            this.Total2 = 0;
            this.Holiday2 = 0;
            this.TotalTD2 = 0;
            this.Hours3 = 0;
            this.Rate3 = 0;
            this.Total3 = 0;
            this.Holiday3 = 0;
            this.TotalTD3 = 0;
            this.Hours4 = 0;
            this.Rate4 = 0;
            this.Total4 = 0;
            this.Holiday4 = 0;
            this.TotalTD4 = 0;
            this.Hours5 = 0;
            this.Rate5 = 0;
            this.Total5 = 0;
            this.Holiday5 = 0;
            this.TotalTD5 = 0;
            this.Hours6 = 0;
            this.Rate6 = 0;
            this.Total6 = 0;
            this.Holiday6 = 0;
            this.TotalTD6 = 0;
            this.Hours7 = 0;
            this.Rate7 = 0;
            this.Total7 = 0;
            this.Holiday7 = 0;
            this.TotalTD7 = 0;
            this.Hours8 = 0;
            this.Rate8 = 0;
            this.Total8 = 0;
            this.Holiday8 = 0;
            this.TotalTD8 = 0;
            this.Hours9 = 0;
            this.Rate9 = 0;
            this.Total9 = 0;
            this.Holiday9 = 0;
            this.TotalTD9 = 0;
            this.Hours10 = 0;
            this.Rate10 = 0;
            this.Total10 = 0;
            this.Holiday10 = 0;
            this.TotalTD10 = 0;
            this.Hours11 = 0;
            this.Rate11 = 0;
            this.Total11 = 0;
            this.Holiday11 = 0;
            this.TotalTD11 = 0;
            this.Hours12 = 0;
            this.Rate12 = 0;
            this.Total12 = 0;
            this.Holiday12 = 0;
            this.TotalTD12 = 0;
            this.Hours13 = 0;
            this.Rate13 = 0;
            this.Total13 = 0;
            this.Holiday13 = 0;
            this.TotalTD13 = 0;
            this.Hours14 = 0;
            this.Rate14 = 0;
            this.Total14 = 0;
            this.Holiday14 = 0;
            this.TotalTD14 = 0;
            this.Hours15 = 0;
            this.Rate15 = 0;
            this.Total15 = 0;
            this.Holiday15 = 0;
            this.TotalTD15 = 0;
            this.Hours16 = 0;
            this.Rate16 = 0;
            this.Total16 = 0;
            this.Holiday16 = 0;
            this.TotalTD16 = 0;
            this.Hours17 = 0;
            this.Rate17 = 0;
            this.Total17 = 0;
            this.Holiday17 = 0;
            this.TotalTD17 = 0;
            this.Hours18 = 0;
            this.Rate18 = 0;
            this.Total18 = 0;
            this.Holiday18 = 0;
            this.TotalTD18 = 0;
            this.Hours19 = 0;
            this.Rate19 = 0;
            this.Total19 = 0;
            this.Holiday19 = 0;
            this.TotalTD19 = 0;
            this.Hours20 = 0;
            this.Rate20 = 0;
            this.Total20 = 0;
            this.Holiday20 = 0;
            this.TotalTD20 = 0;
            this.Hours21 = 0;
            this.Rate21 = 0;
            this.Total21 = 0;
            this.Holiday21 = 0;
            this.TotalTD21 = 0;
            this.Hours22 = 0;
            this.Rate22 = 0;
            this.Total22 = 0;
            this.Holiday22 = 0;
            this.TotalTD22 = 0;
            this.Hours23 = 0;
            this.Rate23 = 0;
            this.Total23 = 0;
            this.Holiday23 = 0;
            this.TotalTD23 = 0;
            this.Hours24 = 0;
            this.Rate24 = 0;
            this.Total24 = 0;
            this.Holiday24 = 0;
            this.TotalTD24 = 0;
            this.Hours25 = 0;
            this.Rate25 = 0;
            this.Total25 = 0;
            this.Holiday25 = 0;
            this.TotalTD25 = 0;
            this.Hours26 = 0;
            this.Rate26 = 0;
            this.Total26 = 0;
            this.Holiday26 = 0;
            this.TotalTD26 = 0;
            this.Hours27 = 0;
            this.Rate27 = 0;
            this.Total27 = 0;
            this.Holiday27 = 0;
            this.TotalTD27 = 0;
            this.Hours28 = 0;
            this.Rate28 = 0;
            this.Total28 = 0;
            this.Holiday28 = 0;
            this.TotalTD28 = 0;
            this.Hours29 = 0;
            this.Rate29 = 0;
            this.Total29 = 0;
            this.Holiday29 = 0;
            this.TotalTD29 = 0;
            this.Hours30 = 0;
            this.Rate30 = 0;
            this.Total30 = 0;
            this.Holiday30 = 0;
            // Last of the 150 slot assignments. Adding a slot 31 means adding its columns here, in
            // the property region, in Clone and in GetHashCode. Leaving out only this step would
            // still map, copy and hash the new columns, but a fresh entity would show null instead
            // of 0 for them.
            this.TotalTD30 = 0;
       
        }

        #region Columns

        #region Required
        /// <summary>
        /// The only member of the Required region. It is still nullable like every other column, so
        /// the type itself does not force a value. Int16? limits it to -32768 through 32767.
        /// Nothing in this class ties NumItems to how many slots hold data.
        /// </summary>
        [AccessColumnSource("NumItems")]
        public virtual Int16? NumItems { get; set; }
         
        #endregion
        #region Optional

        /// <summary>
        /// Slot 1 opens the pattern all thirty slots follow: DescN, HoursN, RateN, TotalN,
        /// HolidayN, TypeN, TotalTDN, each mapped to the identically named column. Only the string
        /// columns carry StringLength. Its MinimumLength of 1 marks an empty string as too short
        /// wherever that attribute is evaluated.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc1")]
        public virtual String Desc1 { get; set; }
         

        /// <summary>
        /// The numeric columns are double?, so null stays possible after loading even though the
        /// constructor starts them at 0. Arithmetic over slots must allow for null: under C# lifted
        /// operators, Hours1 + 2.5 is null when Hours1 is null, not 2.5.
        /// </summary>
        [AccessColumnSource("Hours1")]
        public virtual double? Hours1 { get; set; }
         

        [AccessColumnSource("Rate1")]
        public virtual double? Rate1 { get; set; }
         

        /// <summary>
        /// Total1 holds whatever was loaded or assigned, because this class never computes it.
        /// Setting Hours1 = 8 and Rate1 = 12.5 leaves Total1 at its previous value, for instance
        /// the constructor's 0, rather than 100.
        /// </summary>
        [AccessColumnSource("Total1")]
        public virtual double? Total1 { get; set; }
         

        /// <summary>
        /// Holiday1 is likewise never derived from the slot's other columns or checked against
        /// them. It is cloned and hashed exactly like its neighbours.
        /// </summary>
        [AccessColumnSource("Holiday1")]
        public virtual double? Holiday1 { get; set; }
         

        /// <summary>
        /// Type1, like Desc1, is not set by the constructor, so a new entity reads null here while
        /// the numeric columns beside it read 0.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type1")]
        public virtual String Type1 { get; set; }
         

        /// <summary>
        /// TotalTD1 closes slot 1. Each later slot repeats the same seven columns with the number
        /// raised by one.
        /// </summary>
        [AccessColumnSource("TotalTD1")]
        public virtual double? TotalTD1 { get; set; }
         

        /// <summary>
        /// Slot 2 begins. The slots are independent of each other, and no code here checks NumItems
        /// against them, so values can sit in any slot regardless of NumItems.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc2")]
        public virtual String Desc2 { get; set; }
         

        [AccessColumnSource("Hours2")]
        public virtual double? Hours2 { get; set; }
         

        [AccessColumnSource("Rate2")]
        public virtual double? Rate2 { get; set; }
         

        [AccessColumnSource("Total2")]
        public virtual double? Total2 { get; set; }
         

        [AccessColumnSource("Holiday2")]
        public virtual double? Holiday2 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type2")]
        public virtual String Type2 { get; set; }
         

        [AccessColumnSource("TotalTD2")]
        public virtual double? TotalTD2 { get; set; }
         

        /// <summary>
        /// Desc3 follows the same StringLength rule as every other string column. An empty string
        /// in Desc3 falls below MinimumLength 1, while a one-character value meets it.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc3")]
        public virtual String Desc3 { get; set; }
         

        [AccessColumnSource("Hours3")]
        public virtual double? Hours3 { get; set; }
         

        [AccessColumnSource("Rate3")]
        public virtual double? Rate3 { get; set; }
         

        [AccessColumnSource("Total3")]
        public virtual double? Total3 { get; set; }
         

        [AccessColumnSource("Holiday3")]
        public virtual double? Holiday3 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type3")]
        public virtual String Type3 { get; set; }
         

        /// <summary>
        /// Declared as Double? where its siblings use double?. Both spellings are
        /// System.Nullable&lt;System.Double&gt;, so mapping, cloning and hashing treat it
        /// identically.
        /// </summary>
        [AccessColumnSource("TotalTD3")]
        public virtual Double? TotalTD3 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc4")]
        public virtual String Desc4 { get; set; }
         

        [AccessColumnSource("Hours4")]
        public virtual double? Hours4 { get; set; }
         

        [AccessColumnSource("Rate4")]
        public virtual double? Rate4 { get; set; }
         

        [AccessColumnSource("Total4")]
        public virtual double? Total4 { get; set; }
         

        [AccessColumnSource("Holiday4")]
        public virtual double? Holiday4 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type4")]
        public virtual String Type4 { get; set; }
         

        [AccessColumnSource("TotalTD4")]
        public virtual double? TotalTD4 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc5")]
        public virtual String Desc5 { get; set; }
         

        [AccessColumnSource("Hours5")]
        public virtual double? Hours5 { get; set; }
         

        [AccessColumnSource("Rate5")]
        public virtual double? Rate5 { get; set; }
         

        [AccessColumnSource("Total5")]
        public virtual double? Total5 { get; set; }
         

        [AccessColumnSource("Holiday5")]
        public virtual double? Holiday5 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type5")]
        public virtual String Type5 { get; set; }
         

        [AccessColumnSource("TotalTD5")]
        public virtual double? TotalTD5 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc6")]
        public virtual String Desc6 { get; set; }
         

        [AccessColumnSource("Hours6")]
        public virtual double? Hours6 { get; set; }
         

        [AccessColumnSource("Rate6")]
        public virtual double? Rate6 { get; set; }
         

        [AccessColumnSource("Total6")]
        public virtual double? Total6 { get; set; }
         

        [AccessColumnSource("Holiday6")]
        public virtual double? Holiday6 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type6")]
        public virtual String Type6 { get; set; }
         

        [AccessColumnSource("TotalTD6")]
        public virtual double? TotalTD6 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc7")]
        public virtual String Desc7 { get; set; }
         

        [AccessColumnSource("Hours7")]
        public virtual double? Hours7 { get; set; }
         

        [AccessColumnSource("Rate7")]
        public virtual double? Rate7 { get; set; }
         

        [AccessColumnSource("Total7")]
        public virtual double? Total7 { get; set; }
         

        [AccessColumnSource("Holiday7")]
        public virtual double? Holiday7 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type7")]
        public virtual String Type7 { get; set; }
         

        [AccessColumnSource("TotalTD7")]
        public virtual double? TotalTD7 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc8")]
        public virtual String Desc8 { get; set; }
         

        [AccessColumnSource("Hours8")]
        public virtual double? Hours8 { get; set; }
         

        [AccessColumnSource("Rate8")]
        public virtual double? Rate8 { get; set; }
         

        [AccessColumnSource("Total8")]
        public virtual double? Total8 { get; set; }
         

        [AccessColumnSource("Holiday8")]
        public virtual double? Holiday8 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type8")]
        public virtual String Type8 { get; set; }
         

        [AccessColumnSource("TotalTD8")]
        public virtual double? TotalTD8 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc9")]
        public virtual String Desc9 { get; set; }
         

        [AccessColumnSource("Hours9")]
        public virtual double? Hours9 { get; set; }
         

        [AccessColumnSource("Rate9")]
        public virtual double? Rate9 { get; set; }
         

        [AccessColumnSource("Total9")]
        public virtual double? Total9 { get; set; }
         

        [AccessColumnSource("Holiday9")]
        public virtual double? Holiday9 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type9")]
        public virtual String Type9 { get; set; }
         

        [AccessColumnSource("TotalTD9")]
        public virtual double? TotalTD9 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc10")]
        public virtual String Desc10 { get; set; }
         

        [AccessColumnSource("Hours10")]
        public virtual double? Hours10 { get; set; }
         

        [AccessColumnSource("Rate10")]
        public virtual double? Rate10 { get; set; }
         

        [AccessColumnSource("Total10")]
        public virtual double? Total10 { get; set; }
         

        [AccessColumnSource("Holiday10")]
        public virtual double? Holiday10 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type10")]
        public virtual String Type10 { get; set; }
         

        [AccessColumnSource("TotalTD10")]
        public virtual double? TotalTD10 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc11")]
        public virtual String Desc11 { get; set; }
         

        [AccessColumnSource("Hours11")]
        public virtual double? Hours11 { get; set; }
         

        [AccessColumnSource("Rate11")]
        public virtual double? Rate11 { get; set; }
         

        [AccessColumnSource("Total11")]
        public virtual double? Total11 { get; set; }
         

        [AccessColumnSource("Holiday11")]
        public virtual double? Holiday11 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type11")]
        public virtual String Type11 { get; set; }
         

        [AccessColumnSource("TotalTD11")]
        public virtual double? TotalTD11 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc12")]
        public virtual String Desc12 { get; set; }
         

        [AccessColumnSource("Hours12")]
        public virtual double? Hours12 { get; set; }
         

        [AccessColumnSource("Rate12")]
        public virtual double? Rate12 { get; set; }
         

        [AccessColumnSource("Total12")]
        public virtual double? Total12 { get; set; }
         

        [AccessColumnSource("Holiday12")]
        public virtual double? Holiday12 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type12")]
        public virtual String Type12 { get; set; }
         

        [AccessColumnSource("TotalTD12")]
        public virtual double? TotalTD12 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc13")]
        public virtual String Desc13 { get; set; }
         

        [AccessColumnSource("Hours13")]
        public virtual double? Hours13 { get; set; }
         

        [AccessColumnSource("Rate13")]
        public virtual double? Rate13 { get; set; }
         

        [AccessColumnSource("Total13")]
        public virtual double? Total13 { get; set; }
         

        [AccessColumnSource("Holiday13")]
        public virtual double? Holiday13 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type13")]
        public virtual String Type13 { get; set; }
         

        [AccessColumnSource("TotalTD13")]
        public virtual double? TotalTD13 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc14")]
        public virtual String Desc14 { get; set; }
         

        [AccessColumnSource("Hours14")]
        public virtual double? Hours14 { get; set; }
         

        [AccessColumnSource("Rate14")]
        public virtual double? Rate14 { get; set; }
         

        [AccessColumnSource("Total14")]
        public virtual double? Total14 { get; set; }
         

        [AccessColumnSource("Holiday14")]
        public virtual double? Holiday14 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type14")]
        public virtual String Type14 { get; set; }
         

        [AccessColumnSource("TotalTD14")]
        public virtual double? TotalTD14 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc15")]
        public virtual String Desc15 { get; set; }
         

        [AccessColumnSource("Hours15")]
        public virtual double? Hours15 { get; set; }
         

        [AccessColumnSource("Rate15")]
        public virtual double? Rate15 { get; set; }
         

        [AccessColumnSource("Total15")]
        public virtual double? Total15 { get; set; }
         

        [AccessColumnSource("Holiday15")]
        public virtual double? Holiday15 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type15")]
        public virtual String Type15 { get; set; }
         

        [AccessColumnSource("TotalTD15")]
        public virtual double? TotalTD15 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc16")]
        public virtual String Desc16 { get; set; }
         

        [AccessColumnSource("Hours16")]
        public virtual double? Hours16 { get; set; }
         

        [AccessColumnSource("Rate16")]
        public virtual double? Rate16 { get; set; }
         

        [AccessColumnSource("Total16")]
        public virtual double? Total16 { get; set; }
         

        [AccessColumnSource("Holiday16")]
        public virtual double? Holiday16 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type16")]
        public virtual String Type16 { get; set; }
         

        [AccessColumnSource("TotalTD16")]
        public virtual double? TotalTD16 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc17")]
        public virtual String Desc17 { get; set; }
         

        [AccessColumnSource("Hours17")]
        public virtual double? Hours17 { get; set; }
         

        [AccessColumnSource("Rate17")]
        public virtual double? Rate17 { get; set; }
         

        [AccessColumnSource("Total17")]
        public virtual double? Total17 { get; set; }
         

        [AccessColumnSource("Holiday17")]
        public virtual double? Holiday17 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type17")]
        public virtual String Type17 { get; set; }
         

        [AccessColumnSource("TotalTD17")]
        public virtual double? TotalTD17 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc18")]
        public virtual String Desc18 { get; set; }
         

        [AccessColumnSource("Hours18")]
        public virtual double? Hours18 { get; set; }
         

        [AccessColumnSource("Rate18")]
        public virtual double? Rate18 { get; set; }
         

        [AccessColumnSource("Total18")]
        public virtual double? Total18 { get; set; }
         

        [AccessColumnSource("Holiday18")]
        public virtual double? Holiday18 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type18")]
        public virtual String Type18 { get; set; }
         

        [AccessColumnSource("TotalTD18")]
        public virtual double? TotalTD18 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc19")]
        public virtual String Desc19 { get; set; }
         

        [AccessColumnSource("Hours19")]
        public virtual double? Hours19 { get; set; }
         

        [AccessColumnSource("Rate19")]
        public virtual double? Rate19 { get; set; }
         

        [AccessColumnSource("Total19")]
        public virtual double? Total19 { get; set; }
         

        [AccessColumnSource("Holiday19")]
        public virtual double? Holiday19 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type19")]
        public virtual String Type19 { get; set; }
         

        [AccessColumnSource("TotalTD19")]
        public virtual double? TotalTD19 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc20")]
        public virtual String Desc20 { get; set; }
         

        [AccessColumnSource("Hours20")]
        public virtual double? Hours20 { get; set; }
         

        [AccessColumnSource("Rate20")]
        public virtual double? Rate20 { get; set; }
         

        [AccessColumnSource("Total20")]
        public virtual double? Total20 { get; set; }
         

        [AccessColumnSource("Holiday20")]
        public virtual double? Holiday20 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type20")]
        public virtual String Type20 { get; set; }
         

        [AccessColumnSource("TotalTD20")]
        public virtual double? TotalTD20 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc21")]
        public virtual String Desc21 { get; set; }
         

        [AccessColumnSource("Hours21")]
        public virtual double? Hours21 { get; set; }
         

        [AccessColumnSource("Rate21")]
        public virtual double? Rate21 { get; set; }
         

        [AccessColumnSource("Total21")]
        public virtual double? Total21 { get; set; }
         

        [AccessColumnSource("Holiday21")]
        public virtual double? Holiday21 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type21")]
        public virtual String Type21 { get; set; }
         

        [AccessColumnSource("TotalTD21")]
        public virtual double? TotalTD21 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc22")]
        public virtual String Desc22 { get; set; }
         

        [AccessColumnSource("Hours22")]
        public virtual double? Hours22 { get; set; }
         

        [AccessColumnSource("Rate22")]
        public virtual double? Rate22 { get; set; }
         

        [AccessColumnSource("Total22")]
        public virtual double? Total22 { get; set; }
         

        [AccessColumnSource("Holiday22")]
        public virtual double? Holiday22 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type22")]
        public virtual String Type22 { get; set; }
         

        [AccessColumnSource("TotalTD22")]
        public virtual double? TotalTD22 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc23")]
        public virtual String Desc23 { get; set; }
         

        [AccessColumnSource("Hours23")]
        public virtual double? Hours23 { get; set; }
         

        [AccessColumnSource("Rate23")]
        public virtual double? Rate23 { get; set; }
         

        [AccessColumnSource("Total23")]
        public virtual double? Total23 { get; set; }
         

        [AccessColumnSource("Holiday23")]
        public virtual double? Holiday23 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type23")]
        public virtual String Type23 { get; set; }
         

        [AccessColumnSource("TotalTD23")]
        public virtual double? TotalTD23 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc24")]
        public virtual String Desc24 { get; set; }
         

        [AccessColumnSource("Hours24")]
        public virtual double? Hours24 { get; set; }
         

        [AccessColumnSource("Rate24")]
        public virtual double? Rate24 { get; set; }
         

        [AccessColumnSource("Total24")]
        public virtual double? Total24 { get; set; }
         

        [AccessColumnSource("Holiday24")]
        public virtual double? Holiday24 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type24")]
        public virtual String Type24 { get; set; }
         

        [AccessColumnSource("TotalTD24")]
        public virtual double? TotalTD24 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc25")]
        public virtual String Desc25 { get; set; }
         

        [AccessColumnSource("Hours25")]
        public virtual double? Hours25 { get; set; }
         

        [AccessColumnSource("Rate25")]
        public virtual double? Rate25 { get; set; }
         

        [AccessColumnSource("Total25")]
        public virtual double? Total25 { get; set; }
         

        [AccessColumnSource("Holiday25")]
        public virtual double? Holiday25 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type25")]
        public virtual String Type25 { get; set; }
         

        [AccessColumnSource("TotalTD25")]
        public virtual double? TotalTD25 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc26")]
        public virtual String Desc26 { get; set; }
         

        [AccessColumnSource("Hours26")]
        public virtual double? Hours26 { get; set; }
         

        [AccessColumnSource("Rate26")]
        public virtual double? Rate26 { get; set; }
         

        [AccessColumnSource("Total26")]
        public virtual double? Total26 { get; set; }
         

        [AccessColumnSource("Holiday26")]
        public virtual double? Holiday26 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type26")]
        public virtual String Type26 { get; set; }
         

        [AccessColumnSource("TotalTD26")]
        public virtual double? TotalTD26 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc27")]
        public virtual String Desc27 { get; set; }
         

        [AccessColumnSource("Hours27")]
        public virtual double? Hours27 { get; set; }
         

        [AccessColumnSource("Rate27")]
        public virtual double? Rate27 { get; set; }
         

        [AccessColumnSource("Total27")]
        public virtual double? Total27 { get; set; }
         

        [AccessColumnSource("Holiday27")]
        public virtual double? Holiday27 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type27")]
        public virtual String Type27 { get; set; }
         

        [AccessColumnSource("TotalTD27")]
        public virtual double? TotalTD27 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc28")]
        public virtual String Desc28 { get; set; }
         

        [AccessColumnSource("Hours28")]
        public virtual double? Hours28 { get; set; }
         

        [AccessColumnSource("Rate28")]
        public virtual double? Rate28 { get; set; }
         

        [AccessColumnSource("Total28")]
        public virtual double? Total28 { get; set; }
         

        [AccessColumnSource("Holiday28")]
        public virtual double? Holiday28 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type28")]
        public virtual String Type28 { get; set; }
         

        [AccessColumnSource("TotalTD28")]
        public virtual double? TotalTD28 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc29")]
        public virtual String Desc29 { get; set; }
         

        [AccessColumnSource("Hours29")]
        public virtual double? Hours29 { get; set; }
         

        [AccessColumnSource("Rate29")]
        public virtual double? Rate29 { get; set; }
         

        [AccessColumnSource("Total29")]
        public virtual double? Total29 { get; set; }
         

        [AccessColumnSource("Holiday29")]
        public virtual double? Holiday29 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type29")]
        public virtual String Type29 { get; set; }
         

        [AccessColumnSource("TotalTD29")]
        public virtual double? TotalTD29 { get; set; }
         

        /// <summary>
        /// Slot 30 is the last. No property maps a column numbered above 30, so the column set of
        /// this entity is fixed at NumItems plus 210 slot columns.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Desc30")]
        public virtual String Desc30 { get; set; }
         

        [AccessColumnSource("Hours30")]
        public virtual double? Hours30 { get; set; }
         

        [AccessColumnSource("Rate30")]
        public virtual double? Rate30 { get; set; }
         

        [AccessColumnSource("Total30")]
        public virtual double? Total30 { get; set; }
         

        [AccessColumnSource("Holiday30")]
        public virtual double? Holiday30 { get; set; }
         

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type30")]
        public virtual String Type30 { get; set; }
         

        /// <summary>
        /// Last mapped column. Clone's initializer and GetHashCode's call sequence also end with
        /// TotalTD30.
        /// </summary>
        [AccessColumnSource("TotalTD30")]
        public virtual double? TotalTD30 { get; set; }

        #endregion
        #endregion

       
        #region Overrides
        /// <summary>
        /// Builds the copy with the parameterless constructor plus an object initializer. The
        /// constructor's zeros are written first and then replaced by this entity's values, nulls
        /// included: a source with Hours4 null yields a copy with Hours4 null, not 0. Every mapped
        /// column is copied. Strings are shared by reference, which cannot leak edits because
        /// strings are immutable. The nullable doubles and Int16 are copied by value, so later
        /// changes to either object do not appear in the other.
        /// </summary>
        public virtual object Clone()
        {
            // The identifier and parent are not in this initializer. The copy keeps the new
            // ViewPaymentAnalysisIdentifier and CompanyIdentifier from its own field initializers,
            // so original and copy hold different UID instances even though every column matches.
            return new ViewPaymentAnalysisEntity()
            {
                 
                NumItems = this.NumItems,
                Desc1 = this.Desc1,
                Hours1 = this.Hours1,
                Rate1 = this.Rate1,
                Total1 = this.Total1,
                Holiday1 = this.Holiday1,
                Type1 = this.Type1,
                TotalTD1 = this.TotalTD1,
                Desc2 = this.Desc2,
                Hours2 = this.Hours2,
                Rate2 = this.Rate2,
                Total2 = this.Total2,
                Holiday2 = this.Holiday2,
                Type2 = this.Type2,
                TotalTD2 = this.TotalTD2,
                Desc3 = this.Desc3,
                Hours3 = this.Hours3,
                Rate3 = this.Rate3,
                Total3 = this.Total3,
                Holiday3 = this.Holiday3,
                Type3 = this.Type3,
                TotalTD3 = this.TotalTD3,
                Desc4 = this.Desc4,
                Hours4 = this.Hours4,
                Rate4 = this.Rate4,
                Total4 = this.Total4,
                Holiday4 = this.Holiday4,
                Type4 = this.Type4,
                TotalTD4 = this.TotalTD4,
                Desc5 = this.Desc5,
                Hours5 = this.Hours5,
                Rate5 = this.Rate5,
                Total5 = this.Total5,
                Holiday5 = this.Holiday5,
                Type5 = this.Type5,
                TotalTD5 = this.TotalTD5,
                Desc6 = this.Desc6,
                Hours6 = this.Hours6,
                Rate6 = this.Rate6,
                Total6 = this.Total6,
                Holiday6 = this.Holiday6,
                Type6 = this.Type6,
                TotalTD6 = this.TotalTD6,
                Desc7 = this.Desc7,
                Hours7 = this.Hours7,
                Rate7 = this.Rate7,
                Total7 = this.Total7,
                Holiday7 = this.Holiday7,
                Type7 = this.Type7,
                TotalTD7 = this.TotalTD7,
                Desc8 = this.Desc8,
                Hours8 = this.Hours8,
                Rate8 = this.Rate8,
                Total8 = this.Total8,
                Holiday8 = this.Holiday8,
                Type8 = this.Type8,
                TotalTD8 = this.TotalTD8,
                Desc9 = this.Desc9,
                Hours9 = this.Hours9,
                Rate9 = this.Rate9,
                Total9 = this.Total9,
                Holiday9 = this.Holiday9,
                Type9 = this.Type9,
                TotalTD9 = this.TotalTD9,
                Desc10 = this.Desc10,
                Hours10 = this.Hours10,
                Rate10 = this.Rate10,
                Total10 = this.Total10,
                Holiday10 = this.Holiday10,
                Type10 = this.Type10,
                TotalTD10 = this.TotalTD10,
                Desc11 = this.Desc11,
                Hours11 = this.Hours11,
                Rate11 = this.Rate11,
                Total11 = this.Total11,
                Holiday11 = this.Holiday11,
                Type11 = this.Type11,
                TotalTD11 = this.TotalTD11,
                Desc12 = this.Desc12,
                Hours12 = this.Hours12,
                Rate12 = this.Rate12,
                Total12 = this.Total12,
                Holiday12 = this.Holiday12,
                Type12 = this.Type12,
                TotalTD12 = this.TotalTD12,
                Desc13 = this.Desc13,
                Hours13 = this.Hours13,
                Rate13 = this.Rate13,
                Total13 = this.Total13,
                Holiday13 = this.Holiday13,
                Type13 = this.Type13,
                TotalTD13 = this.TotalTD13,
                Desc14 = this.Desc14,
                Hours14 = this.Hours14,
                Rate14 = this.Rate14,
                Total14 = this.Total14,
                Holiday14 = this.Holiday14,
                Type14 = this.Type14,
                TotalTD14 = this.TotalTD14,
                Desc15 = this.Desc15,
                Hours15 = this.Hours15,
                Rate15 = this.Rate15,
                Total15 = this.Total15,
                Holiday15 = this.Holiday15,
                Type15 = this.Type15,
                TotalTD15 = this.TotalTD15,
                Desc16 = this.Desc16,
                Hours16 = this.Hours16,
                Rate16 = this.Rate16,
                Total16 = this.Total16,
                Holiday16 = this.Holiday16,
                Type16 = this.Type16,
                TotalTD16 = this.TotalTD16,
                Desc17 = this.Desc17,
                Hours17 = this.Hours17,
                Rate17 = this.Rate17,
                Total17 = this.Total17,
                Holiday17 = this.Holiday17,
                Type17 = this.Type17,
                TotalTD17 = this.TotalTD17,
                Desc18 = this.Desc18,
                Hours18 = this.Hours18,
                Rate18 = this.Rate18,
                Total18 = this.Total18,
                Holiday18 = this.Holiday18,
                Type18 = this.Type18,
                TotalTD18 = this.TotalTD18,
                Desc19 = this.Desc19,
                Hours19 = this.Hours19,
                Rate19 = this.Rate19,
                Total19 = this.Total19,
                Holiday19 = this.Holiday19,
                Type19 = this.Type19,
                TotalTD19 = this.TotalTD19,
                Desc20 = this.Desc20,
                Hours20 = this.Hours20,
                Rate20 = this.Rate20,
                Total20 = this.Total20,
                Holiday20 = this.Holiday20,
                Type20 = this.Type20,
                TotalTD20 = this.TotalTD20,
                Desc21 = this.Desc21,
                Hours21 = this.Hours21,
                Rate21 = this.Rate21,
                Total21 = this.Total21,
                Holiday21 = this.Holiday21,
                Type21 = this.Type21,
                TotalTD21 = this.TotalTD21,
                Desc22 = this.Desc22,
                Hours22 = this.Hours22,
                Rate22 = this.Rate22,
                Total22 = this.Total22,
                Holiday22 = this.Holiday22,
                Type22 = this.Type22,
                TotalTD22 = this.TotalTD22,
                Desc23 = this.Desc23,
                Hours23 = this.Hours23,
                Rate23 = this.Rate23,
                Total23 = this.Total23,
                Holiday23 = this.Holiday23,
                Type23 = this.Type23,
                TotalTD23 = this.TotalTD23,
                Desc24 = this.Desc24,
                Hours24 = this.Hours24,
                Rate24 = this.Rate24,
                Total24 = this.Total24,
                Holiday24 = this.Holiday24,
                Type24 = this.Type24,
                TotalTD24 = this.TotalTD24,
                Desc25 = this.Desc25,
                Hours25 = this.Hours25,
                Rate25 = this.Rate25,
                Total25 = this.Total25,
                Holiday25 = this.Holiday25,
                Type25 = this.Type25,
                TotalTD25 = this.TotalTD25,
                Desc26 = this.Desc26,
                Hours26 = this.Hours26,
                Rate26 = this.Rate26,
                Total26 = this.Total26,
                Holiday26 = this.Holiday26,
                Type26 = this.Type26,
                TotalTD26 = this.TotalTD26,
                Desc27 = this.Desc27,
                Hours27 = this.Hours27,
                Rate27 = this.Rate27,
                Total27 = this.Total27,
                Holiday27 = this.Holiday27,
                Type27 = this.Type27,
                TotalTD27 = this.TotalTD27,
                Desc28 = this.Desc28,
                Hours28 = this.Hours28,
                Rate28 = this.Rate28,
                Total28 = this.Total28,
                Holiday28 = this.Holiday28,
                Type28 = this.Type28,
                TotalTD28 = this.TotalTD28,
                Desc29 = this.Desc29,
                Hours29 = this.Hours29,
                Rate29 = this.Rate29,
                Total29 = this.Total29,
                Holiday29 = this.Holiday29,
                Type29 = this.Type29,
                TotalTD29 = this.TotalTD29,
                Desc30 = this.Desc30,
                Hours30 = this.Hours30,
                Rate30 = this.Rate30,
                Total30 = this.Total30,
                Holiday30 = this.Holiday30,
                Type30 = this.Type30,
                TotalTD30 = this.TotalTD30
            };
        }

        /// <summary>
        /// Combines the columns only, never UID or Parent. Two entities with equal column values,
        /// such as an entity and its Clone, therefore feed identical inputs to Entity.Hash in the
        /// same order. Every input is a settable column, so the code changes whenever a column
        /// changes. An entity used as a key in a hash-based collection must not be edited while it
        /// is stored there.
        /// </summary>
        public override int GetHashCode()
        {
            // Seed value. Each Entity.Hash call receives the running value by ref and may replace
            // it, so the result is whatever the chain of 211 calls leaves. An entity with every
            // column null still starts from 37.
            int hash = 37;
             
            // NumItems enters first, as an Int16?. The slot columns then follow slot by slot in
            // declaration order, the same order Clone uses.
            Entity.Hash(ref hash, this.NumItems);
            // Desc1 is the first string input. String columns go to Entity.Hash just like numeric
            // ones, and Entity.Hash alone decides how a null or empty string contributes.
            Entity.Hash(ref hash, this.Desc1);
            // Numeric inputs are passed as the nullable values themselves, so 0 and null are
            // different inputs. A fresh entity, with zeros, and a loaded one with nulls in the
            // same columns hand Entity.Hash different values.
            Entity.Hash(ref hash, this.Hours1);
            Entity.Hash(ref hash, this.Rate1);
            Entity.Hash(ref hash, this.Total1);
            Entity.Hash(ref hash, this.Holiday1);
            Entity.Hash(ref hash, this.Type1);
            // Each slot contributes seven calls, giving 1 + 30 × 7 = 211 calls in all. A column
            // left out here would still be cloned, but it would no longer affect the hash code.
            Entity.Hash(ref hash, this.TotalTD1);
            Entity.Hash(ref hash, this.Desc2);
            Entity.Hash(ref hash, this.Hours2);
            Entity.Hash(ref hash, this.Rate2);
            Entity.Hash(ref hash, this.Total2);
            Entity.Hash(ref hash, this.Holiday2);
            Entity.Hash(ref hash, this.Type2);
            Entity.Hash(ref hash, this.TotalTD2);
            Entity.Hash(ref hash, this.Desc3);
            Entity.Hash(ref hash, this.Hours3);
            Entity.Hash(ref hash, this.Rate3);
            Entity.Hash(ref hash, this.Total3);
            Entity.Hash(ref hash, this.Holiday3);
            Entity.Hash(ref hash, this.Type3);
            Entity.Hash(ref hash, this.TotalTD3);
            Entity.Hash(ref hash, this.Desc4);
            Entity.Hash(ref hash, this.Hours4);
            Entity.Hash(ref hash, this.Rate4);
            Entity.Hash(ref hash, this.Total4);
            Entity.Hash(ref hash, this.Holiday4);
            Entity.Hash(ref hash, this.Type4);
            Entity.Hash(ref hash, this.TotalTD4);
            Entity.Hash(ref hash, this.Desc5);
            Entity.Hash(ref hash, this.Hours5);
            Entity.Hash(ref hash, this.Rate5);
            Entity.Hash(ref hash, this.Total5);
            Entity.Hash(ref hash, this.Holiday5);
            Entity.Hash(ref hash, this.Type5);
            Entity.Hash(ref hash, this.TotalTD5);
            Entity.Hash(ref hash, this.Desc6);
            Entity.Hash(ref hash, this.Hours6);
            Entity.Hash(ref hash, this.Rate6);
            Entity.Hash(ref hash, this.Total6);
            Entity.Hash(ref hash, this.Holiday6);
            Entity.Hash(ref hash, this.Type6);
            Entity.Hash(ref hash, this.TotalTD6);
            Entity.Hash(ref hash, this.Desc7);
            Entity.Hash(ref hash, this.Hours7);
            Entity.Hash(ref hash, this.Rate7);
            Entity.Hash(ref hash, this.Total7);
            Entity.Hash(ref hash, this.Holiday7);
            Entity.Hash(ref hash, this.Type7);
            Entity.Hash(ref hash, this.TotalTD7);
            Entity.Hash(ref hash, this.Desc8);
            Entity.Hash(ref hash, this.Hours8);
            Entity.Hash(ref hash, this.Rate8);
            Entity.Hash(ref hash, this.Total8);
            Entity.Hash(ref hash, this.Holiday8);
            Entity.Hash(ref hash, this.Type8);
            Entity.Hash(ref hash, this.TotalTD8);
            Entity.Hash(ref hash, this.Desc9);
            Entity.Hash(ref hash, this.Hours9);
            Entity.Hash(ref hash, this.Rate9);
            Entity.Hash(ref hash, this.Total9);
            Entity.Hash(ref hash, this.Holiday9);
            Entity.Hash(ref hash, this.Type9);
            Entity.Hash(ref hash, this.TotalTD9);
            Entity.Hash(ref hash, this.Desc10);
            Entity.Hash(ref hash, this.Hours10);
            Entity.Hash(ref hash, this.Rate10);
            Entity.Hash(ref hash, this.Total10);
            Entity.Hash(ref hash, this.Holiday10);
            Entity.Hash(ref hash, this.Type10);
            Entity.Hash(ref hash, this.TotalTD10);
            Entity.Hash(ref hash, this.Desc11);
            Entity.Hash(ref hash, this.Hours11);
            Entity.Hash(ref hash, this.Rate11);
            Entity.Hash(ref hash, this.Total11);
            Entity.Hash(ref hash, this.Holiday11);
            Entity.Hash(ref hash, this.Type11);
            Entity.Hash(ref hash, this.TotalTD11);
            Entity.Hash(ref hash, this.Desc12);
            Entity.Hash(ref hash, this.Hours12);
            Entity.Hash(ref hash, this.Rate12);
            Entity.Hash(ref hash, this.Total12);
            Entity.Hash(ref hash, this.Holiday12);
            Entity.Hash(ref hash, this.Type12);
            Entity.Hash(ref hash, this.TotalTD12);
            Entity.Hash(ref hash, this.Desc13);
            Entity.Hash(ref hash, this.Hours13);
            Entity.Hash(ref hash, this.Rate13);
            Entity.Hash(ref hash, this.Total13);
            Entity.Hash(ref hash, this.Holiday13);
            Entity.Hash(ref hash, this.Type13);
            Entity.Hash(ref hash, this.TotalTD13);
            Entity.Hash(ref hash, this.Desc14);
            Entity.Hash(ref hash, this.Hours14);
            Entity.Hash(ref hash, this.Rate14);
            Entity.Hash(ref hash, this.Total14);
            Entity.Hash(ref hash, this.Holiday14);
            Entity.Hash(ref hash, this.Type14);
            Entity.Hash(ref hash, this.TotalTD14);
            Entity.Hash(ref hash, this.Desc15);
            Entity.Hash(ref hash, this.Hours15);
            Entity.Hash(ref hash, this.Rate15);
            Entity.Hash(ref hash, this.Total15);
            Entity.Hash(ref hash, this.Holiday15);
            Entity.Hash(ref hash, this.Type15);
            Entity.Hash(ref hash, this.TotalTD15);
            Entity.Hash(ref hash, this.Desc16);
            Entity.Hash(ref hash, this.Hours16);
            Entity.Hash(ref hash, this.Rate16);
            Entity.Hash(ref hash, this.Total16);
            Entity.Hash(ref hash, this.Holiday16);
            Entity.Hash(ref hash, this.Type16);
            Entity.Hash(ref hash, this.TotalTD16);
            Entity.Hash(ref hash, this.Desc17);
            Entity.Hash(ref hash, this.Hours17);
            Entity.Hash(ref hash, this.Rate17);
            Entity.Hash(ref hash, this.Total17);
            Entity.Hash(ref hash, this.Holiday17);
            Entity.Hash(ref hash, this.Type17);
            Entity.Hash(ref hash, this.TotalTD17);
            Entity.Hash(ref hash, this.Desc18);
            Entity.Hash(ref hash, this.Hours18);
            Entity.Hash(ref hash, this.Rate18);
            Entity.Hash(ref hash, this.Total18);
            Entity.Hash(ref hash, this.Holiday18);
            Entity.Hash(ref hash, this.Type18);
            Entity.Hash(ref hash, this.TotalTD18);
            Entity.Hash(ref hash, this.Desc19);
            Entity.Hash(ref hash, this.Hours19);
            Entity.Hash(ref hash, this.Rate19);
            Entity.Hash(ref hash, this.Total19);
            Entity.Hash(ref hash, this.Holiday19);
            Entity.Hash(ref hash, this.Type19);
            Entity.Hash(ref hash, this.TotalTD19);
            Entity.Hash(ref hash, this.Desc20);
            Entity.Hash(ref hash, this.Hours20);
            Entity.Hash(ref hash, this.Rate20);
            Entity.Hash(ref hash, this.Total20);
            Entity.Hash(ref hash, this.Holiday20);
            Entity.Hash(ref hash, this.Type20);
            Entity.Hash(ref hash, this.TotalTD20);
            Entity.Hash(ref hash, this.Desc21);
            Entity.Hash(ref hash, this.Hours21);
            Entity.Hash(ref hash, this.Rate21);
            Entity.Hash(ref hash, this.Total21);
            Entity.Hash(ref hash, this.Holiday21);
            Entity.Hash(ref hash, this.Type21);
            Entity.Hash(ref hash, this.TotalTD21);
            Entity.Hash(ref hash, this.Desc22);
            Entity.Hash(ref hash, this.Hours22);
            Entity.Hash(ref hash, this.Rate22);
            Entity.Hash(ref hash, this.Total22);
            Entity.Hash(ref hash, this.Holiday22);
            Entity.Hash(ref hash, this.Type22);
            Entity.Hash(ref hash, this.TotalTD22);
            Entity.Hash(ref hash, this.Desc23);
            Entity.Hash(ref hash, this.Hours23);
            Entity.Hash(ref hash, this.Rate23);
            Entity.Hash(ref hash, this.Total23);
            Entity.Hash(ref hash, this.Holiday23);
            Entity.Hash(ref hash, this.Type23);
            Entity.Hash(ref hash, this.TotalTD23);
            Entity.Hash(ref hash, this.Desc24);
            Entity.Hash(ref hash, this.Hours24);
            Entity.Hash(ref hash, this.Rate24);
            Entity.Hash(ref hash, this.Total24);
            Entity.Hash(ref hash, this.Holiday24);
            Entity.Hash(ref hash, this.Type24);
            Entity.Hash(ref hash, this.TotalTD24);
            Entity.Hash(ref hash, this.Desc25);
            Entity.Hash(ref hash, this.Hours25);
            Entity.Hash(ref hash, this.Rate25);
            Entity.Hash(ref hash, this.Total25);
            Entity.Hash(ref hash, this.Holiday25);
            Entity.Hash(ref hash, this.Type25);
            Entity.Hash(ref hash, this.TotalTD25);
            Entity.Hash(ref hash, this.Desc26);
            Entity.Hash(ref hash, this.Hours26);
            Entity.Hash(ref hash, this.Rate26);
            Entity.Hash(ref hash, this.Total26);
            Entity.Hash(ref hash, this.Holiday26);
            Entity.Hash(ref hash, this.Type26);
            Entity.Hash(ref hash, this.TotalTD26);
            Entity.Hash(ref hash, this.Desc27);
            Entity.Hash(ref hash, this.Hours27);
            Entity.Hash(ref hash, this.Rate27);
            Entity.Hash(ref hash, this.Total27);
            Entity.Hash(ref hash, this.Holiday27);
            Entity.Hash(ref hash, this.Type27);
            Entity.Hash(ref hash, this.TotalTD27);
            Entity.Hash(ref hash, this.Desc28);
            Entity.Hash(ref hash, this.Hours28);
            Entity.Hash(ref hash, this.Rate28);
            Entity.Hash(ref hash, this.Total28);
            Entity.Hash(ref hash, this.Holiday28);
            Entity.Hash(ref hash, this.Type28);
            Entity.Hash(ref hash, this.TotalTD28);
            Entity.Hash(ref hash, this.Desc29);
            Entity.Hash(ref hash, this.Hours29);
            Entity.Hash(ref hash, this.Rate29);
            Entity.Hash(ref hash, this.Total29);
            Entity.Hash(ref hash, this.Holiday29);
            Entity.Hash(ref hash, this.Type29);
            Entity.Hash(ref hash, this.TotalTD29);
            Entity.Hash(ref hash, this.Desc30);
            Entity.Hash(ref hash, this.Hours30);
            Entity.Hash(ref hash, this.Rate30);
            Entity.Hash(ref hash, this.Total30);
            Entity.Hash(ref hash, this.Holiday30);
            Entity.Hash(ref hash, this.Type30);
            // Last input. A column added to the entity needs a matching call here, or entities
            // that differ only in that column get hash codes that ignore the difference.
            Entity.Hash(ref hash, this.TotalTD30);

            // Returns whatever the last Entity.Hash call left in hash. This method does no
            // arithmetic of its own, so any overflow behaviour belongs to Entity.Hash.
            return hash;
        }
        #endregion
    }
}
