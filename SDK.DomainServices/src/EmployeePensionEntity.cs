/*
 * Holds one employee's membership of a pension scheme as a flat record of flags, dates,
 * contribution amounts and enum settings, each mapped to a storage column by attribute. The
 * entity's key lives in an EmployeePensionIdentifier, and its parent is an EmployeeIdentifier
 * whose reference is copied out of that key whenever Parent is read and written back into it when
 * Parent is set. Validate yields its own checks for non-negative amounts and the scheme reference
 * length, then appends whatever EntityValidator reports. Clone and GetHashCode go through the same
 * data properties in the same order, and neither touches UID, Parent, AccessLevel or
 * PaymentPeriod.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// Empty class named by the MetadataType attribute on the entity. It declares no members, so it
    /// adds no data-annotation attributes, and the attributes written directly on the entity's
    /// properties are the only ones in this file.
    /// </summary>
    public class EmployeePensionEntityMetadata
    {
    }

    /// <summary>
    /// Names the table the entity maps to, while each AccessColumnSource names a property's column.
    /// Several column names differ from property names: OverrideCompanyScheme maps to LocalPension,
    /// EmployeeSchemeReference to EmployeeSchemeRef, and the Advanced pensionable-earnings values
    /// to columns ending in Hol. Renaming a property leaves its mapping alone, but editing an
    /// attribute string changes it.
    /// </summary>
    [AccessTableSource("sgtbl_EmployeePensions")]
    [MetadataType(typeof(EmployeePensionEntityMetadata))]
    public class EmployeePensionEntity : IDomainEntity, IDomainEntityAccessLevel
    {
        #region Constructors

        /// <summary>
        /// Initialises a new instance of the EmployeePensionEntity class initialising all properties to default values.
        /// </summary>
        public EmployeePensionEntity()
        {
            // Flags start false and amounts start at 0 rather than null, so a new entity reports
            // zero contributions and passes the non-negative checks in Validate. The three
            // nullable dates, EmployeeSchemeReference, AccessLevel and PaymentPeriod are not set,
            // so they keep their default of null. LocalAVCType and the two percentage-fix flags
            // keep their enum's zero value.
            this.ProviderNotifiedJoined = false;
            this.ProviderNotifiedLeft = false;
            this.EmployeeAmount = 0;
            this.EmployerAmount = 0;
            this.AVCAmount = 0;
            this.SalarySacrificeAmount = 0;
            this.EmployeeAmountAdvanced = 0;
            this.EmployerAmountAdvanced = 0;
            this.AVCAmountAdvanced = 0;
            this.SalarySacrificeAmountAdvanced = 0;
            this.PrimaryScheme = false;
            this.OverrideCompanyScheme = false;
            this.LocalAVCAmount = 0;
            this.LocalEmployerPercentageFixAmount = 0;
            this.LocalEmployeePercentageFixAmount = 0;
            // Override is the one enum set explicitly. Its Range attribute further down gives a
            // minimum of "0".
            this.Override = PensionOverrideType.NONE;
            this.EmployeeOverrideAmount = 0;
            this.EmployerOverrideAmount = 0;
            this.DeductDeferredAmounts = false;
            this.DeferredEmployeeAmount = 0;
            this.DeferredEmployerAmount = 0;
            this.ContractuallyEnrolled = false;
            this.LocalEmployeeAPCAmount = 0;
            this.LocalEmployerAPCAmount = 0;
            this.EmployeeAPCAmount = 0;
            this.EmployeeAPCAmountAdvanced = 0;
            this.EmployerAPCAmount = 0;
            this.EmployerAPCAmountAdvanced = 0;
            this.EmployeePensionableEarnings = 0;
            this.EmployeePensionableEarningsAdvanced = 0;
            this.EmployerPensionableEarnings = 0;
            this.EmployerPensionableEarningsAdvanced = 0;
        }

        #endregion

        #region IDomainEntity Members

        /// <summary>
        /// Both identifiers are created eagerly, so a new entity has a non-null key and parent. The
        /// parent object is kept only to be returned: its Reference is overwritten from the key on
        /// each Parent read.
        /// </summary>
        private EmployeePensionIdentifier uid = new EmployeePensionIdentifier();
        private EmployeeIdentifier parent = new EmployeeIdentifier();

        /// <summary>
        /// Gets or sets unique entity reference.
        /// </summary>
        /// <value>Unique entity reference.</value>
        public virtual IIdentifier UID
        {
            get { return uid; }
            // A value that is not an EmployeePensionIdentifier throws InvalidCastException here.
            // Null is accepted and stored; after that, the Parent getter stops refreshing the
            // parent, and the Parent setter creates a fresh key.
            set { uid = (EmployeePensionIdentifier)value; }
        }

        /// <summary>
        /// Gets or sets unique entity parent reference.
        /// </summary>
        /// <value>Unique entity parent reference.</value>
        public virtual IParentIdentifier Parent
        {
            get 
            { 
                // The same parent instance is returned on every read and mutated in place. For
                // example, if uid.EmployeeReference is 42, parent.Reference becomes 42, and any
                // caller still holding the earlier returned object sees that value too. When uid
                // is null, the last copied reference is returned unchanged.
                if (uid != null)
                    parent.Reference = uid.EmployeeReference;

                return parent; 
            }
            set 
            {
                // A key is recreated only when UID was set to null. The new key holds 0 and the
                // default date for SchemeReference and JoinedScheme.
                if (uid == null)
                    uid = new EmployeePensionIdentifier();

                // Only the employee part of the key changes; SchemeReference and JoinedScheme are
                // kept. Null stores 0. A non-null value of another IParentIdentifier type becomes
                // null through the as cast, and reading Reference from it throws
                // NullReferenceException.
                uid.EmployeeReference = value != null ? (value as EmployeeIdentifier).Reference : 0; 
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether or not an entity type has a parent entity.
        /// </summary>
        /// <value>Boolean true if an entity has a pareznt entity; otherwise, false.</value>
        public virtual Boolean HasParent
        {
            // This is a constant: every pension entity reports a parent, even when the employee
            // reference in its key is 0.
            get { return true; }
        }

        /// <summary>
        /// Gets the entity uid type.
        /// </summary>
        /// <value>Entity uid type.</value>
        public virtual Type IdentityType
        {
            // This is the concrete type that the UID setter casts to, so the two must stay in
            // step.
            get { return typeof(EmployeePensionIdentifier); }
        }

        /// <summary>
        /// Gets the entity parent uid type.
        /// </summary>
        /// <value>Entity parent uid type.</value>
        public virtual Type ParentIdentityType
        {
            // This matches the type that the Parent setter casts its value to with as.
            get { return typeof(EmployeeIdentifier); }
        }

        /// <summary>
        /// Validate this entity and return any validation errors.
        /// </summary>
        /// <param name="validationContext">Entity validation context.</param>
        /// <returns>Validation errors.</returns>
        public virtual System.Collections.Generic.IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // A missing key produces an error, but validation continues rather than stopping, so
            // later results are still yielded. UID can be null only if it was set to null.
            if (UID == null)
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

            // Each check runs only when the context asks for that property by name, so these
            // strings must match the property names exactly. A null amount passes. For example,
            // EmployeeAmount -0.01 yields "This field has a minimum value of 0.", while 0 passes.
            if (validationContext.ShouldValidate("EmployeeAmount"))
            {
                if (EmployeeAmount.HasValue == true && EmployeeAmount < 0)
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "EmployeeAmount", UID, Parent);
            }

            if (validationContext.ShouldValidate("EmployerAmount"))
            {
                if (EmployerAmount.HasValue == true && EmployerAmount < 0)
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "EmployerAmount", UID, Parent);
            }

            if (validationContext.ShouldValidate("AVCAmount"))
            {
                if (AVCAmount.HasValue == true && AVCAmount < 0)
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "AVCAmount", UID, Parent);
            }

            if (validationContext.ShouldValidate("SalarySacrificeAmount"))
            {
                if (SalarySacrificeAmount.HasValue == true && SalarySacrificeAmount < 0)
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "SalarySacrificeAmount", UID, Parent);
            }

            if (validationContext.ShouldValidate("EmployeeAmountAdvanced"))
            {
                if (EmployeeAmountAdvanced.HasValue == true && EmployeeAmountAdvanced < 0)
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "EmployeeAmountAdvanced", UID, Parent);
            }

            if (validationContext.ShouldValidate("EmployerAmountAdvanced"))
            {
                if (EmployerAmountAdvanced.HasValue == true && EmployerAmountAdvanced < 0)
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "EmployerAmountAdvanced", UID, Parent);
            }

            if (validationContext.ShouldValidate("AVCAmountAdvanced"))
            {
                if (AVCAmountAdvanced.HasValue == true && AVCAmountAdvanced < 0)
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "AVCAmountAdvanced", UID, Parent);
            }

            if (validationContext.ShouldValidate("SalarySacrificeAmountAdvanced"))
            {
                if (SalarySacrificeAmountAdvanced.HasValue == true && SalarySacrificeAmountAdvanced < 0)
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "SalarySacrificeAmountAdvanced", UID, Parent);
            }

            if (validationContext.ShouldValidate("EmployeeSchemeReference"))
            {
                // Null or empty passes. A 31-character reference fails and a 30-character one
                // passes, the same limit as the StringLength attribute on the property.
                if (String.IsNullOrEmpty(EmployeeSchemeReference) == false && EmployeeSchemeReference.Length > 30)
                    yield return new ValidationResult(String.Format("This field has a maximum length of {0}.", 30), "EmployeeSchemeReference", UID, Parent);
            }

            // The local amounts follow the same rule. The override, deferred, APC and
            // pensionable-earnings amounts have neither a check here nor a Range attribute.
            if (validationContext.ShouldValidate("LocalAVCAmount"))
            {
                if (LocalAVCAmount.HasValue == true && LocalAVCAmount < 0)
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "LocalAVCAmount", UID, Parent);
            }

            if (validationContext.ShouldValidate("LocalEmployerPercentageFixAmount"))
            {
                if (LocalEmployerPercentageFixAmount.HasValue == true && LocalEmployerPercentageFixAmount < 0)
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "LocalEmployerPercentageFixAmount", UID, Parent);
            }

            if (validationContext.ShouldValidate("LocalEmployeePercentageFixAmount"))
            {
                if (LocalEmployeePercentageFixAmount.HasValue == true && LocalEmployeePercentageFixAmount < 0)
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "LocalEmployeePercentageFixAmount", UID, Parent);
            }

            // Attribute-driven and other checks from EntityValidator are appended after the
            // hand-written results, so callers receive the local messages first.
            IEnumerable<IValidationResult> results = EntityValidator.Validate<EmployeePensionEntity>(this, validationContext);

            // foreach casts each item to ValidationResult, so a result of any other
            // IValidationResult type from EntityValidator would throw InvalidCastException here.
            foreach (ValidationResult result in results)
                yield return result;
        }

        #endregion

        /// <summary>
        /// This has no AccessColumnSource and is left out of both Clone and GetHashCode.
        /// </summary>
        public virtual Int16? AccessLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Like AccessLevel, this has no column attribute and is neither cloned nor hashed.
        /// </summary>
        public virtual EmployeePaymentPeriod PaymentPeriod
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderNotifiedJoined")]
        public virtual Boolean ProviderNotifiedJoined
        {
            get;
            set;
        }

        /// <summary>
        /// This stays null until set; the constructor does not initialise it.
        /// </summary>
        [AccessColumnSource("LeftScheme")]
        public virtual DateTime? LeftScheme
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderNotifiedLeft")]
        public virtual Boolean ProviderNotifiedLeft
        {
            get;
            set;
        }

        /// <summary>
        /// The minimum of "0" matches the hand-written check for this property in Validate.
        /// </summary>
        [Range(typeof(Double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("EmployeeAmount")]
        public virtual Double? EmployeeAmount
        {
            get;
            set;
        }

        [Range(typeof(Double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("EmployerAmount")]
        public virtual Double? EmployerAmount
        {
            get;
            set;
        }

        [Range(typeof(Double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("AVCAmount")]
        public virtual Double? AVCAmount
        {
            get;
            set;
        }

        [Range(typeof(Double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("SalarySacrificeAmount")]
        public virtual Double? SalarySacrificeAmount
        {
            get;
            set;
        }

        [Range(typeof(Double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("EmployeeAmountAdvanced")]
        public virtual Double? EmployeeAmountAdvanced
        {
            get;
            set;
        }

        [Range(typeof(Double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("EmployerAmountAdvanced")]
        public virtual Double? EmployerAmountAdvanced
        {
            get;
            set;
        }

        [Range(typeof(Double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("AVCAmountAdvanced")]
        public virtual Double? AVCAmountAdvanced
        {
            get;
            set;
        }

        [Range(typeof(Double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("SalarySacrificeAmountAdvanced")]
        public virtual Double? SalarySacrificeAmountAdvanced
        {
            get;
            set;
        }

        [AccessColumnSource("PrimaryScheme")]
        public virtual Boolean PrimaryScheme
        {
            get;
            set;
        }

        /// <summary>
        /// A MinimumLength of -1 places no lower bound, so only the upper limit of 30 applies.
        /// </summary>
        [StringLength(30, MinimumLength = -1, ErrorMessage = "")]
        [AccessColumnSource("EmployeeSchemeRef")]
        public virtual String EmployeeSchemeReference
        {
            get;
            set;
        }

        /// <summary>
        /// The property name differs from its LocalPension column.
        /// </summary>
        [AccessColumnSource("LocalPension")]
        public virtual Boolean OverrideCompanyScheme
        {
            get;
            set;
        }

        [Range(typeof(Double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("LocalAVCAmount")]
        public virtual Double? LocalAVCAmount
        {
            get;
            set;
        }

        /// <summary>
        /// This is not set in the constructor, so a new entity holds the enum's zero value.
        /// </summary>
        [AccessColumnSource("LocalAVCType")]
        public virtual PensionContributionType LocalAVCType
        {
            get;
            set;
        }

        /// <summary>
        /// This maps to the EmployerPercFixFlag column and defaults to the enum's zero value.
        /// </summary>
        [AccessColumnSource("EmployerPercFixFlag")]
        public virtual PensionContributionType LocalEmployerPercentageFixFlag
        {
            get;
            set;
        }

        [Range(typeof(Double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("EmployerPercFix")]
        public virtual Double? LocalEmployerPercentageFixAmount
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeePercFixFlag")]
        public virtual PensionContributionType LocalEmployeePercentageFixFlag
        {
            get;
            set;
        }

        [Range(typeof(Double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("EmployeePercFix")]
        public virtual Double? LocalEmployeePercentageFixAmount
        {
            get;
            set;
        }

        /// <summary>
        /// This is the only Range attribute on an enum here, with a lower bound of "0"; Validate
        /// has no hand-written check for it.
        /// </summary>
        [Range(typeof(PensionOverrideType), "0", "", ErrorMessage = "")]
        [AccessColumnSource("Override")]
        public virtual PensionOverrideType Override
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the contribution amounts, this has no Range attribute and no check in Validate.
        /// </summary>
        [AccessColumnSource("EmployeeOverrideAmount")]
        public virtual Double? EmployeeOverrideAmount
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerOverrideAmount")]
        public virtual Double? EmployerOverrideAmount
        {
            get;
            set;
        }

        [AccessColumnSource("DeductDeferredAmounts")]
        public virtual Boolean DeductDeferredAmounts
        {
            get;
            set;
        }

        [AccessColumnSource("DeferredEmployeeAmount")]
        public virtual Double? DeferredEmployeeAmount
        {
            get;
            set;
        }

        [AccessColumnSource("DeferredEmployerAmount")]
        public virtual Double? DeferredEmployerAmount
        {
            get;
            set;
        }

        /// <summary>
        /// This is nullable and not set in the constructor, so it starts null.
        /// </summary>
        [AccessColumnSource("DeferredLeftScheme")]
        public virtual DateTime? DeferredLeftScheme
        {
            get;
            set;
        }

        [AccessColumnSource("ContractuallyEnrolled")]
        public virtual Boolean ContractuallyEnrolled
        {
            get;
            set;
        }

        [AccessColumnSource("ActiveMembershipAchieved")]
        public virtual DateTime? ActiveMembershipAchieved
        {
            get;
            set;
        }

        [AccessColumnSource("LocalEmployeeAPCAmount")]
        public virtual Double? LocalEmployeeAPCAmount
        {
            get;
            set;
        }

        [AccessColumnSource("LocalEmployerAPCAmount")]
        public virtual Double? LocalEmployerAPCAmount
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeAPCAmount")]
        public virtual Double? EmployeeAPCAmount
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeAPCAmountAdvanced")]
        public virtual Double? EmployeeAPCAmountAdvanced
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerAPCAmount")]
        public virtual Double? EmployerAPCAmount
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerAPCAmountAdvanced")]
        public virtual Double? EmployerAPCAmountAdvanced
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeePensionableEarnings")]
        public virtual Double? EmployeePensionableEarnings
        {
            get;
            set;
        }

        /// <summary>
        /// The Advanced value maps to a column ending in Hol, not Advanced.
        /// </summary>
        [AccessColumnSource("EmployeePensionableEarningsHol")]
        public virtual Double? EmployeePensionableEarningsAdvanced
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerPensionableEarnings")]
        public virtual Double? EmployerPensionableEarnings
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerPensionableEarningsHol")]
        public virtual Double? EmployerPensionableEarningsAdvanced
        {
            get;
            set;
        }

        /// <summary>
        /// Copies the data properties only. The clone's UID and Parent are the fresh default
        /// identifiers from the field initialisers, and its AccessLevel and PaymentPeriod are null.
        /// Every copied value is a nullable struct, enum, bool or string, so nothing in the clone
        /// shares mutable state with the source.
        /// </summary>
        public virtual Object Clone()
        {
            return new EmployeePensionEntity
            {
                ProviderNotifiedJoined = this.ProviderNotifiedJoined,
                LeftScheme = this.LeftScheme,
                ProviderNotifiedLeft = this.ProviderNotifiedLeft,
                EmployeeAmount = this.EmployeeAmount,
                EmployerAmount = this.EmployerAmount,
                AVCAmount = this.AVCAmount,
                SalarySacrificeAmount = this.SalarySacrificeAmount,
                EmployeeAmountAdvanced = this.EmployeeAmountAdvanced,
                EmployerAmountAdvanced = this.EmployerAmountAdvanced,
                AVCAmountAdvanced = this.AVCAmountAdvanced,
                SalarySacrificeAmountAdvanced = this.SalarySacrificeAmountAdvanced,
                PrimaryScheme = this.PrimaryScheme,
                EmployeeSchemeReference = this.EmployeeSchemeReference,
                OverrideCompanyScheme = this.OverrideCompanyScheme,
                LocalAVCAmount = this.LocalAVCAmount,
                LocalAVCType = this.LocalAVCType,
                LocalEmployerPercentageFixFlag = this.LocalEmployerPercentageFixFlag,
                LocalEmployerPercentageFixAmount = this.LocalEmployerPercentageFixAmount,
                LocalEmployeePercentageFixFlag = this.LocalEmployeePercentageFixFlag,
                LocalEmployeePercentageFixAmount = this.LocalEmployeePercentageFixAmount,
                Override = this.Override,
                EmployeeOverrideAmount = this.EmployeeOverrideAmount,
                EmployerOverrideAmount = this.EmployerOverrideAmount,
                DeductDeferredAmounts = this.DeductDeferredAmounts,
                DeferredEmployeeAmount = this.DeferredEmployeeAmount,
                DeferredEmployerAmount = this.DeferredEmployerAmount,
                DeferredLeftScheme = this.DeferredLeftScheme,
                ContractuallyEnrolled = this.ContractuallyEnrolled,
                ActiveMembershipAchieved = this.ActiveMembershipAchieved,
                LocalEmployeeAPCAmount = this.LocalEmployeeAPCAmount,
                LocalEmployerAPCAmount = this.LocalEmployerAPCAmount,
                EmployeeAPCAmount = this.EmployeeAPCAmount,
                EmployeeAPCAmountAdvanced = this.EmployeeAPCAmountAdvanced,
                EmployerAPCAmount = this.EmployerAPCAmount,
                EmployerAPCAmountAdvanced = this.EmployerAPCAmountAdvanced,
                EmployeePensionableEarnings = this.EmployeePensionableEarnings,
                EmployeePensionableEarningsAdvanced = this.EmployeePensionableEarningsAdvanced,
                EmployerPensionableEarnings = this.EmployerPensionableEarnings,
                EmployerPensionableEarningsAdvanced = this.EmployerPensionableEarningsAdvanced
            };
        }


        /// <summary>
        /// Starts from 37 and folds each data property into the hash through Entity.Hash in a fixed
        /// order. UID is not included, so entities with equal data but different keys can produce
        /// the same hash. A property added to the entity needs adding both here and in Clone to
        /// keep the two aligned.
        /// </summary>
        public override Int32 GetHashCode()
        {
            Int32 hash = 37;

            Entity.Hash(ref hash, ProviderNotifiedJoined);
            Entity.Hash(ref hash, LeftScheme);
            Entity.Hash(ref hash, ProviderNotifiedLeft);
            Entity.Hash(ref hash, EmployeeAmount);
            Entity.Hash(ref hash, EmployerAmount);
            Entity.Hash(ref hash, AVCAmount);
            Entity.Hash(ref hash, SalarySacrificeAmount);
            Entity.Hash(ref hash, EmployeeAmountAdvanced);
            Entity.Hash(ref hash, EmployerAmountAdvanced);
            Entity.Hash(ref hash, AVCAmountAdvanced);
            Entity.Hash(ref hash, SalarySacrificeAmountAdvanced);
            Entity.Hash(ref hash, PrimaryScheme);
            Entity.Hash(ref hash, EmployeeSchemeReference);
            Entity.Hash(ref hash, OverrideCompanyScheme);
            Entity.Hash(ref hash, LocalAVCAmount);
            Entity.Hash(ref hash, LocalAVCType);
            Entity.Hash(ref hash, LocalEmployerPercentageFixFlag);
            Entity.Hash(ref hash, LocalEmployerPercentageFixAmount);
            Entity.Hash(ref hash, LocalEmployeePercentageFixFlag);
            Entity.Hash(ref hash, LocalEmployeePercentageFixAmount);
            Entity.Hash(ref hash, Override);
            Entity.Hash(ref hash, EmployeeOverrideAmount);
            Entity.Hash(ref hash, EmployerOverrideAmount);
            Entity.Hash(ref hash, DeductDeferredAmounts);
            Entity.Hash(ref hash, DeferredEmployeeAmount);
            Entity.Hash(ref hash, DeferredEmployerAmount);
            Entity.Hash(ref hash, DeferredLeftScheme);
            Entity.Hash(ref hash, ContractuallyEnrolled);
            Entity.Hash(ref hash, ActiveMembershipAchieved);
            Entity.Hash(ref hash, LocalEmployeeAPCAmount);
            Entity.Hash(ref hash, LocalEmployerAPCAmount);
            Entity.Hash(ref hash, EmployeeAPCAmount);
            Entity.Hash(ref hash, EmployeeAPCAmountAdvanced);
            Entity.Hash(ref hash, EmployerAPCAmount);
            Entity.Hash(ref hash, EmployerAPCAmountAdvanced);
            Entity.Hash(ref hash, EmployeePensionableEarnings);
            Entity.Hash(ref hash, EmployeePensionableEarningsAdvanced);
            Entity.Hash(ref hash, EmployerPensionableEarnings);
            Entity.Hash(ref hash, EmployerPensionableEarningsAdvanced);

            return hash;
        }
    }
}
