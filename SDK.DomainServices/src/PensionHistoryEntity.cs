/*
 * Maps one row of a pension history table to an entity whose key is a PensionHistoryIdentifier and
 * whose parent link is an UpdateHistoryIdentifier. The two identifiers share one value. Reading
 * Parent copies the key's HistoryRef into the parent object, and setting Parent writes the
 * parent's HistoryReference back into the key, so the key is the only place that value is stored.
 * Validate yields its results lazily: first the key check, then a minimum of zero on nine numeric
 * columns, then whatever EntityValidator returns. Clone and GetHashCode both work from the mapped
 * data properties and leave the identifiers out.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using LinqSpecs;

namespace SDK.DomainServices
{
    /// <summary>
    /// The class maps to the table named here, and each property below maps to the column named in
    /// its AccessColumnSource attribute. Several column names differ from their property names,
    /// such as "AVCAmount" for EmployeeAdditionalVoluntaryContributionAmount, so renaming a
    /// property leaves its column to the attribute.
    /// </summary>
    [AccessTableSource("sgtbl_PensionHistory")]
    [MetadataType(typeof(PensionHistoryEntityMetadata))]
    public class PensionHistoryEntity : IDomainEntity
    {
        /*************************************
         * Properties
         *************************************/

        /// <summary>
        /// Gets or sets the unique identifier for this entity.
        /// </summary>
        public virtual IIdentifier UID
        {
            // Returns the stored key as it is, which can be null after UID has been set to null.
            get { return uid; }
            // Because of the cast, only a PensionHistoryIdentifier or null can be stored; any
            // other IIdentifier implementation throws InvalidCastException here.
            set { uid = (PensionHistoryIdentifier)value; }
        }

        /// <summary>
        /// Gets or sets a parent identifier for this entity.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            // The getter keeps no history reference of its own; it refreshes the parent object
            // from the key on every read.
            get
            {
                // When the key is null the refresh is skipped, and the parent keeps whatever
                // reference it was last given.
                if (uid != null)
                    parent.HistoryReference = uid.HistoryRef;

                // The parent field is created with the entity and never replaced, so this never
                // returns null and every caller gets the same object.
                return parent;
            }
            // The setter does not store the value object; it copies only its reference into the
            // key, so later changes to the passed object are not seen.
            set
            {
                // ensure we have a value to be populated with.
                if (uid == null)
                    uid = new PensionHistoryIdentifier();

                // A null value clears HistoryRef; otherwise the value is read as an
                // UpdateHistoryIdentifier. For example, setting Parent to an identifier whose
                // HistoryReference is "A" makes UID.HistoryRef "A", and the next read of Parent
                // reports "A" too.
                uid.HistoryRef = value != null ? (value as UpdateHistoryIdentifier).HistoryReference : null;
            }
        }

        /// <summary>
        /// The entity always claims a parent, matching the parent identifier that Parent always
        /// returns.
        /// </summary>
        public virtual bool HasParent { get { return true; } }

        /// <summary>
        /// Gets the type representing an identifier for this entity.
        /// </summary>
        public virtual Type IdentityType => typeof(PensionHistoryIdentifier);

        /// <summary>
        /// Gets the type representing a parent identifier for this entity.
        /// </summary>
        public virtual Type ParentIdentityType => typeof(UpdateHistoryIdentifier);

        /*************************************
         * Fields
         *************************************/

        private PensionHistoryIdentifier uid = new PensionHistoryIdentifier();
        /// <summary>
        /// Both identifier fields start as new objects, so a fresh entity has a key and a parent
        /// before anything is loaded; only assigning UID can make the key null.
        /// </summary>
        private UpdateHistoryIdentifier parent = new UpdateHistoryIdentifier();

        /// <summary>
        /// Gets a collection of validation results that are true for this entity. E.g., a mandatory field not being set when saving.
        /// </summary>
        /// <param name="validationContext">An enum describing what operation of the entity is proposed.</param>
        /// <returns>A collection of validation results.</returns>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // This check runs whatever the validation context asks for, so a null key is reported
            // for every operation.
            if (this.UID == null)
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);

            // Each amount check below follows one pattern. It runs only if the context asks for
            // that property name, it skips null values, and it yields one result for a value below
            // zero. For example, an EmployeeContributionAmount of -5 yields one result naming
            // "EmployeeContributionAmount", while null or 0 yields none.
            if (validationContext.ShouldValidate("EmployeeContributionAmount"))
            {
                // Null passes, since the minimum applies only to a value that is set.
                if (EmployeeContributionAmount.HasValue)
                {
                    // Zero itself passes; only a strictly negative number produces a result.
                    if (this.EmployeeContributionAmount < 0)
                        yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "EmployeeContributionAmount", this.UID, this.Parent);
                }
            }
            // The string given to ShouldValidate is also reported as the member name of the
            // result, so it has to match the property name exactly.
            if (validationContext.ShouldValidate("EmployerContributionAmount"))
            {
                // EmployerContributionAmount follows the same rule: the context gates it, null
                // passes, and only a negative value yields a result.
                if (EmployerContributionAmount.HasValue)
                {
                    if (this.EmployerContributionAmount < 0)
                        yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "EmployerContributionAmount", this.UID, this.Parent);
                }
            }
            if (validationContext.ShouldValidate("EmployeeAdditionalVoluntaryContributionAmount"))
            {
                if (EmployeeAdditionalVoluntaryContributionAmount.HasValue)
                {
                    if (this.EmployeeAdditionalVoluntaryContributionAmount < 0)
                        yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "EmployeeAdditionalVoluntaryContributionAmount", this.UID, this.Parent);
                }
            }
            // The nine checked properties are exactly those carrying a Range attribute with a
            // minimum of zero; the override, deferred, APC and pensionable earnings amounts get no
            // minimum check here.
            if (validationContext.ShouldValidate("SalarySacrificeAmount"))
            {
                if (SalarySacrificeAmount.HasValue)
                {
                    // Each result carries the UID and Parent values at the moment it is produced,
                    // so the Parent getter runs again, and refreshes the parent, for every failing
                    // field.
                    if (this.SalarySacrificeAmount < 0)
                        yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "SalarySacrificeAmount", this.UID, this.Parent);
                }
            }
            if (validationContext.ShouldValidate("EmployeeAdvancedAmount"))
            {
                if (EmployeeAdvancedAmount.HasValue)
                {
                    if (this.EmployeeAdvancedAmount < 0)
                        yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "EmployeeAdvancedAmount", this.UID, this.Parent);
                }
            }
            if (validationContext.ShouldValidate("EmployerAdvancedAmount"))
            {
                if (EmployerAdvancedAmount.HasValue)
                {
                    if (this.EmployerAdvancedAmount < 0)
                        yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "EmployerAdvancedAmount", this.UID, this.Parent);
                }
            }
            // The property name keeps its lower-case "amount", and the name string here uses that
            // same spelling, so the context lookup matches it.
            if (validationContext.ShouldValidate("AdditionalVoluntaryContributionAdvancedamount"))
            {
                if (AdditionalVoluntaryContributionAdvancedamount.HasValue)
                {
                    if (this.AdditionalVoluntaryContributionAdvancedamount < 0)
                        yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "AdditionalVoluntaryContributionAdvancedamount", this.UID, this.Parent);
                }
            }
            if (validationContext.ShouldValidate("SalarySacrificeAdvancedAmount"))
            {
                if (SalarySacrificeAdvancedAmount.HasValue)
                {
                    // The message is built with string.Format from the constant 0, so every
                    // minimum message reads the same and only the member name tells them apart.
                    if (this.SalarySacrificeAdvancedAmount < 0)
                        yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "SalarySacrificeAdvancedAmount", this.UID, this.Parent);
                }
            }
            // Override is an int rather than a double, so this compares whole numbers against
            // zero.
            if (validationContext.ShouldValidate("Override"))
            {
                if (Override.HasValue)
                {
                    if (this.Override < 0)
                        yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "Override", this.UID, this.Parent);
                }
            }

            // The results of the shared EntityValidator come after the checks above, so callers
            // see the key and minimum results first. Because the method is an iterator, none of
            // these checks runs until the returned sequence is enumerated.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }

        /*************************************
         * Constructors
         *************************************/
        /// <summary>
        /// Default constructor. Initialises all properties to the appropriate values specified in the database.
        /// </summary>
        public PensionHistoryEntity()
        {
            // Every nullable amount starts at 0 rather than null, so a new entity passes the
            // minimum checks and hashes with these values. ProcessDate, SCONReference and
            // Description are not set here and keep their type defaults.
            EmployeeContributionAmount = 0;
            EmployerContributionAmount = 0;
            EmployeeAdditionalVoluntaryContributionAmount = 0;
            SalarySacrificeAmount = 0;
            EmployeeAdvancedAmount = 0;
            EmployerAdvancedAmount = 0;
            AdditionalVoluntaryContributionAdvancedamount = 0;
            SalarySacrificeAdvancedAmount = 0;
            Override = 0;
            EmployeeOverrideAmount = 0;
            EmployerOverrideAmount = 0;
            // Boolean flags start as false, which is also their type default, so these lines only
            // make the starting state explicit.
            DeductDeferredAmounts = false;
            DeferredEmployeeAmount = 0;
            DeferredEmployerAmount = 0;
            // EmployeeReference is a plain int, not nullable, so 0 is the only empty value it can
            // hold.
            EmployeeReference = 0;
            APCAmount = 0;
            APCAmountAdvanced = 0;
            EmployerAPCAmount = 0;
            EmployerAPCAmountAdvanced = 0;
            UseQualifyingEarnings = false;
            SalarySacrifice = false;
            // The four pensionable earnings values start at 0 like the other amounts; their
            // advanced variants map to columns ending in "Hol", as their attributes show.
            EmployeePensionableEarnings = 0;
            EmployeePensionableEarningsAdvanced = 0;
            EmployerPensionableEarnings = 0;
            EmployerPensionableEarningsAdvanced = 0;
        }

        /*************************************
         * Properties
         *************************************/

        /// <summary>
        /// Column source = "ProcessDate"
        /// </summary>
        [AccessColumnSource(@"ProcessDate")]
        public virtual System.DateTime ProcessDate { get; set; }

        /// <summary>
        /// Column source = "EmployeeAmount"
        /// </summary>
        [AccessColumnSource(@"EmployeeAmount")]
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        public virtual System.Nullable<double> EmployeeContributionAmount { get; set; }

        /// <summary>
        /// Column source = "EmployerAmount"
        /// </summary>
        [AccessColumnSource(@"EmployerAmount")]
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        public virtual System.Nullable<double> EmployerContributionAmount { get; set; }

        /// <summary>
        /// Column source = "AVCAmount"
        /// </summary>
        [AccessColumnSource(@"AVCAmount")]
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        public virtual System.Nullable<double> EmployeeAdditionalVoluntaryContributionAmount { get; set; }

        /// <summary>
        /// Column source = "SalarySacrificeAmount"
        /// </summary>
        [AccessColumnSource(@"SalarySacrificeAmount")]
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        public virtual System.Nullable<double> SalarySacrificeAmount { get; set; }

        /// <summary>
        /// Column source = "EmployeeAmountAdvanced"
        /// </summary>
        [AccessColumnSource(@"EmployeeAmountAdvanced")]
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        public virtual System.Nullable<double> EmployeeAdvancedAmount { get; set; }

        /// <summary>
        /// Column source = "EmployerAmountAdvanced"
        /// </summary>
        [AccessColumnSource(@"EmployerAmountAdvanced")]
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        public virtual System.Nullable<double> EmployerAdvancedAmount { get; set; }

        /// <summary>
        /// Column source = "AVCAmountAdvanced"
        /// </summary>
        [AccessColumnSource(@"AVCAmountAdvanced")]
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        public virtual System.Nullable<double> AdditionalVoluntaryContributionAdvancedamount { get; set; }

        /// <summary>
        /// Column source = "SalarySacrificeAmountAdvanced"
        /// </summary>
        [AccessColumnSource(@"SalarySacrificeAmountAdvanced")]
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        public virtual System.Nullable<double> SalarySacrificeAdvancedAmount { get; set; }

        /// <summary>
        /// Column source = "SCONRef"
        /// </summary>
        [AccessColumnSource(@"SCONRef")]
        public virtual string SCONReference { get; set; }

        /// <summary>
        /// Column source = "Description"
        /// </summary>
        [AccessColumnSource(@"Description")]
        public virtual string Description { get; set; }

        /// <summary>
        /// Column source = "Override"
        /// </summary>
        [AccessColumnSource(@"Override")]
        [Range(typeof(int), "0", "", ErrorMessage = "")]
        public virtual System.Nullable<int> Override { get; set; }

        /// <summary>
        /// Column source = "EmployeeOverrideAmount"
        /// </summary>
        [AccessColumnSource(@"EmployeeOverrideAmount")]
        public virtual System.Nullable<double> EmployeeOverrideAmount { get; set; }

        /// <summary>
        /// Column source = "EmployerOverrideAmount"
        /// </summary>
        [AccessColumnSource(@"EmployerOverrideAmount")]
        public virtual System.Nullable<double> EmployerOverrideAmount { get; set; }

        /// <summary>
        /// Column source = "DeductDeferredAmounts"
        /// </summary>
        [AccessColumnSource(@"DeductDeferredAmounts")]
        public virtual bool DeductDeferredAmounts { get; set; }

        /// <summary>
        /// Column source = "DeferredEmployeeAmount"
        /// </summary>
        [AccessColumnSource(@"DeferredEmployeeAmount")]
        public virtual System.Nullable<double> DeferredEmployeeAmount { get; set; }

        /// <summary>
        /// Column source = "DeferredEmployerAmount"
        /// </summary>
        [AccessColumnSource(@"DeferredEmployerAmount")]
        public virtual System.Nullable<double> DeferredEmployerAmount { get; set; }

        /// <summary>
        /// Column source = "EmployeeReference"
        /// </summary>
        [AccessColumnSource(@"EmployeeReference")]
        public virtual System.Int32 EmployeeReference { get; set; }

        /// <summary>
        /// Column source = "APCAmount"
        /// </summary>
        [AccessColumnSource(@"APCAmount")]
        public virtual System.Nullable<double> APCAmount { get; set; }

        /// <summary>
        /// Column source = "APCAmountAdvanced"
        /// </summary>
        [AccessColumnSource(@"APCAmountAdvanced")]
        public virtual System.Nullable<double> APCAmountAdvanced { get; set; }

        /// <summary>
        /// Column source = "EmployerAPCAmount"
        /// </summary>
        [AccessColumnSource(@"EmployerAPCAmount")]
        public virtual System.Nullable<double> EmployerAPCAmount { get; set; }

        /// <summary>
        /// Column source = "EmployerAPCAmountAdvanced"
        /// </summary>
        [AccessColumnSource(@"EmployerAPCAmountAdvanced")]
        public virtual System.Nullable<double> EmployerAPCAmountAdvanced { get; set; }

        /// <summary>
        /// Column source = "UseQualifyingEarnings"
        /// </summary>
        [AccessColumnSource(@"UseQualifyingEarnings")]
        public virtual System.Boolean UseQualifyingEarnings { get; set; }

        /// <summary>
        /// Column source = "SalarySacrifice"
        /// </summary>
        [AccessColumnSource(@"SalarySacrifice")]
        public virtual System.Boolean SalarySacrifice { get; set; }

        /// <summary>
        /// Column source = "EmployeePensionableEarnings"
        /// </summary>
        [AccessColumnSource(@"EmployeePensionableEarnings")]
        public virtual System.Nullable<double> EmployeePensionableEarnings { get; set; }

        /// <summary>
        /// Column source = "EmployeePensionableEarningsHol"
        /// </summary>
        [AccessColumnSource(@"EmployeePensionableEarningsHol")]
        public virtual System.Nullable<double> EmployeePensionableEarningsAdvanced { get; set; }

        /// <summary>
        /// Column source = "EmployerPensionableEarnings"
        /// </summary>
        [AccessColumnSource(@"EmployerPensionableEarnings")]
        public virtual System.Nullable<double> EmployerPensionableEarnings { get; set; }

        /// <summary>
        /// Column source = "EmployerPensionableEarningsHol"
        /// </summary>
        [AccessColumnSource(@"EmployerPensionableEarningsHol")]
        public virtual System.Nullable<double> EmployerPensionableEarningsAdvanced { get; set; }


        /// <summary>
        /// Gets a cloned copy of this entity.
        /// </summary>
        public virtual object Clone()
        {
            // The initializer first runs the constructor, which sets the defaults and fresh
            // identifiers, and then overwrites every data property. UID and Parent are not copied,
            // so the clone carries a new empty key rather than this entity's key.
            var clone = new PensionHistoryEntity
            {
                ProcessDate = this.ProcessDate,
                EmployeeContributionAmount = this.EmployeeContributionAmount,
                EmployerContributionAmount = this.EmployerContributionAmount,
                EmployeeAdditionalVoluntaryContributionAmount = this.EmployeeAdditionalVoluntaryContributionAmount,
                SalarySacrificeAmount = this.SalarySacrificeAmount,
                EmployeeAdvancedAmount = this.EmployeeAdvancedAmount,
                EmployerAdvancedAmount = this.EmployerAdvancedAmount,
                AdditionalVoluntaryContributionAdvancedamount = this.AdditionalVoluntaryContributionAdvancedamount,
                SalarySacrificeAdvancedAmount = this.SalarySacrificeAdvancedAmount,
                SCONReference = this.SCONReference,
                Description = this.Description,
                Override = this.Override,
                EmployeeOverrideAmount = this.EmployeeOverrideAmount,
                EmployerOverrideAmount = this.EmployerOverrideAmount,
                DeductDeferredAmounts = this.DeductDeferredAmounts,
                DeferredEmployeeAmount = this.DeferredEmployeeAmount,
                DeferredEmployerAmount = this.DeferredEmployerAmount,
                EmployeeReference = this.EmployeeReference,
                APCAmount = this.APCAmount,
                APCAmountAdvanced = this.APCAmountAdvanced,
                EmployerAPCAmount = this.EmployerAPCAmount,
                EmployerAPCAmountAdvanced = this.EmployerAPCAmountAdvanced,
                UseQualifyingEarnings = this.UseQualifyingEarnings,
                SalarySacrifice = this.SalarySacrifice,
                EmployeePensionableEarnings = this.EmployeePensionableEarnings,
                EmployeePensionableEarningsAdvanced = this.EmployeePensionableEarningsAdvanced,
                EmployerPensionableEarnings = this.EmployerPensionableEarnings,
                EmployerPensionableEarningsAdvanced = this.EmployerPensionableEarningsAdvanced,            };

            // All copied properties are value types or strings, so changing a property on the
            // clone leaves this entity unchanged.
            return clone;
        }


        /// <summary>
        /// Gets a value that is suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object" />.
        /// </returns>
        public override int GetHashCode()
        {
			// The hash starts from 37, and each property in turn updates it through the ref
			// parameter of Entity.Hash.
			int hash = 37;
			
			// Only the properties listed here affect the result, so a newly mapped property must
			// be added here as well as in Clone to take part.
			Entity.Hash(ref hash, ProcessDate);
			Entity.Hash(ref hash, EmployeeContributionAmount);
			Entity.Hash(ref hash, EmployerContributionAmount);
			Entity.Hash(ref hash, EmployeeAdditionalVoluntaryContributionAmount);
			Entity.Hash(ref hash, SalarySacrificeAmount);
			Entity.Hash(ref hash, EmployeeAdvancedAmount);
			Entity.Hash(ref hash, EmployerAdvancedAmount);
			Entity.Hash(ref hash, AdditionalVoluntaryContributionAdvancedamount);
			Entity.Hash(ref hash, SalarySacrificeAdvancedAmount);
			Entity.Hash(ref hash, SCONReference);
			Entity.Hash(ref hash, Description);
			Entity.Hash(ref hash, Override);
			Entity.Hash(ref hash, EmployeeOverrideAmount);
			Entity.Hash(ref hash, EmployerOverrideAmount);
			Entity.Hash(ref hash, DeductDeferredAmounts);
			Entity.Hash(ref hash, DeferredEmployeeAmount);
			Entity.Hash(ref hash, DeferredEmployerAmount);
			Entity.Hash(ref hash, EmployeeReference);
			Entity.Hash(ref hash, APCAmount);
			Entity.Hash(ref hash, APCAmountAdvanced);
			Entity.Hash(ref hash, EmployerAPCAmount);
			Entity.Hash(ref hash, EmployerAPCAmountAdvanced);
			Entity.Hash(ref hash, UseQualifyingEarnings);
			Entity.Hash(ref hash, SalarySacrifice);
			Entity.Hash(ref hash, EmployeePensionableEarnings);
			Entity.Hash(ref hash, EmployeePensionableEarningsAdvanced);
			Entity.Hash(ref hash, EmployerPensionableEarnings);
			Entity.Hash(ref hash, EmployerPensionableEarningsAdvanced);

            // UID and Parent are not part of the hash, so two entities with the same data but
            // different keys give the same hash.
            return hash;
        }
    }
}
