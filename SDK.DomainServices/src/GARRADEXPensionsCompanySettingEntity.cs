/*
 * Maps one company's pension settings row to an entity keyed by a separate identifier, whose only
 * key is Reference, with a company identifier as parent. The entity checks its four nine-character
 * reference strings itself in Validate, then appends whatever EntityValidator.Validate yields for
 * the same context. Clone and GetHashCode work only from the column properties, so neither
 * involves the identifier or the parent. The identifier class supplies equality and hashing based
 * on Reference alone.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    /// <summary>
    /// Empty, so naming it in MetadataType on the entity adds no extra annotations; the validation
    /// attributes sit directly on the entity's properties.
    /// </summary>
    public class GARRADEXPensionsCompanySettingEntityMetadata
    {
    }

    /// <summary>
    /// The table attribute names sgtbl_GARRADEXPensionsCompanySettings as the row source, and each
    /// AccessColumnSource below names a column of that table.
    /// </summary>
    [AccessTableSource("sgtbl_GARRADEXPensionsCompanySettings")]
    [MetadataType(typeof(GARRADEXPensionsCompanySettingEntityMetadata))]
    public class GARRADEXPensionsCompanySettingEntity : IDomainEntity
    {
        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // The cast throws for any identifier that is not an
            // GARRADEXPensionsCompanySettingIdentifier.
            set { this.uid = (GARRADEXPensionsCompanySettingIdentifier)value; }
        }

        /// <summary>
        /// Returns the parent field, a CompanyIdentifier created when the entity is constructed.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            set { if (this.uid == null) { this.uid = new GARRADEXPensionsCompanySettingIdentifier(); } }
        }

        /// <summary>
        /// Always true, which matches ParentIdentityType reporting CompanyIdentifier as the parent
        /// key type.
        /// </summary>
        public virtual bool HasParent
        {
            get { return true; }
        }

        /// <summary>
        /// Reports the concrete identifier type, which is the type the UID setter casts incoming
        /// values to.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(GARRADEXPensionsCompanySettingIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// Runs lazily: nothing is checked until the caller enumerates the results. Each failing
        /// check yields its own ValidationResult carrying the field name, UID and Parent.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(
            IEntityValidationContext validationContext)
        {
            // UID is null only after being set to null, since the field starts with a new
            // identifier and a null value casts without error.
            if (this.UID == null)
            {
                yield return new ValidationResult(
                    "This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // A null string yields only the null result, because IsNullOrEmpty makes the length
            // check below skip it. An empty string passes both checks.
            if (validationContext.ShouldValidate("GARRADEXSconRef") && this.GARRADEXSconRef == null)
            {
                yield return new ValidationResult(
                    "This field cannot be null.", "GARRADEXSconRef", this.UID, this.Parent);
            }

            // Only a length above nine fails: a ten-character value such as ABCDEFGHIJ yields the
            // maximum-length message with 9 formatted in. When ShouldValidate returns false for
            // the field, both of its checks are skipped.
            if (validationContext.ShouldValidate("GARRADEXSconRef")
                && !string.IsNullOrEmpty(this.GARRADEXSconRef) && this.GARRADEXSconRef.Length > 9)
            {
                yield return new ValidationResult(
                    string.Format("This field has a maximum length of {0}.", 9), "GARRADEXSconRef", this.UID, this.Parent);
            }

            // The remaining three fields repeat the same null-then-length pair, each gated by its
            // own ShouldValidate name.
            if (validationContext.ShouldValidate("GARRADEXEconRef") && this.GARRADEXEconRef == null)
            {
                yield return new ValidationResult(
                    "This field cannot be null.", "GARRADEXEconRef", this.UID, this.Parent);
            }

            if (validationContext.ShouldValidate("GARRADEXEconRef")
                && !string.IsNullOrEmpty(this.GARRADEXEconRef) && this.GARRADEXEconRef.Length > 9)
            {
                yield return new ValidationResult(
                    string.Format("This field has a maximum length of {0}.", 9), "GARRADEXEconRef", this.UID, this.Parent);
            }

            if (validationContext.ShouldValidate("GARRADEXScotScon") && this.GARRADEXScotScon == null)
            {
                yield return new ValidationResult(
                    "This field cannot be null.", "GARRADEXScotScon", this.UID, this.Parent);
            }

            if (validationContext.ShouldValidate("GARRADEXScotScon")
                && !string.IsNullOrEmpty(this.GARRADEXScotScon) && this.GARRADEXScotScon.Length > 9)
            {
                yield return new ValidationResult(
                    string.Format("This field has a maximum length of {0}.", 9), "GARRADEXScotScon", this.UID, this.Parent);
            }

            if (validationContext.ShouldValidate("GARRADEXScotEcon") && this.GARRADEXScotEcon == null)
            {
                yield return new ValidationResult(
                    "This field cannot be null.", "GARRADEXScotEcon", this.UID, this.Parent);
            }

            if (validationContext.ShouldValidate("GARRADEXScotEcon")
                && !string.IsNullOrEmpty(this.GARRADEXScotEcon) && this.GARRADEXScotEcon.Length > 9)
            {
                yield return new ValidationResult(
                    string.Format("This field has a maximum length of {0}.", 9), "GARRADEXScotEcon", this.UID, this.Parent);
            }

            // The field-specific results come first, then each result EntityValidator.Validate
            // produces for this entity and context is passed through unchanged.
            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        /// <summary>
        /// Starts non-null so that a new entity passes the UID check; Reference holds the int
        /// default of 0 until it is set.
        /// </summary>
        private GARRADEXPensionsCompanySettingIdentifier uid = new GARRADEXPensionsCompanySettingIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// The strings and StartDate start null, so a new entity fails all four null checks
        /// whenever those fields are validated.
        /// </summary>
        public GARRADEXPensionsCompanySettingEntity()
        {
            this.GARRADEXPensionsEnabled = false;
        }

        /// <summary>
        /// StringLength allows 0 to 9 characters, the same bound that Validate enforces by hand.
        /// </summary>
        [Audit(AuditAreas.CompanyDefaults, AuditableField = true)]
        [AccessColumnSource("GARRADEXSconRef")]
        [StringLength(9, MinimumLength = 0, ErrorMessage = "")]
        public virtual string GARRADEXSconRef { get; set; }

        [Audit(AuditAreas.CompanyDefaults, AuditableField = true)]
        [AccessColumnSource("GARRADEXPensionsEnabled")]
        public virtual bool GARRADEXPensionsEnabled { get; set; }

        [Audit(AuditAreas.CompanyDefaults, AuditableField = true)]
        [AccessColumnSource("TieredPensionProvider")]
        public virtual TieredPensionProvider TieredPensionProvider { get; set; }

        /// <summary>
        /// Nullable, so a setting can exist without a start date; Validate does not check it.
        /// </summary>
        [Audit(AuditAreas.CompanyDefaults, AuditableField = true)]
        [AccessColumnSource("StartDate")]
        public virtual DateTime? StartDate { get; set; }

        [Audit(AuditAreas.CompanyDefaults, AuditableField = true)]
        [AccessColumnSource("GARRADEXEconRef")]
        [StringLength(9, MinimumLength = 0, ErrorMessage = "")]
        public virtual string GARRADEXEconRef { get; set; }

        [Audit(AuditAreas.CompanyDefaults, AuditableField = true)]
        [AccessColumnSource("GARRADEXScotScon")]
        [StringLength(9, MinimumLength = 0, ErrorMessage = "")]
        public virtual string GARRADEXScotScon { get; set; }

        [Audit(AuditAreas.CompanyDefaults, AuditableField = true)]
        [AccessColumnSource("GARRADEXScotEcon")]
        [StringLength(9, MinimumLength = 0, ErrorMessage = "")]
        public virtual string GARRADEXScotEcon { get; set; }

        /// <summary>
        /// The only column here without an Audit attribute.
        /// </summary>
        [AccessColumnSource("EmployerType")]
        public virtual GARRADEXEmployerType EmployerType { get; set; }

        /// <summary>
        /// Copies all eight column values into a new entity; the copy's UID and Parent come from
        /// its own field initialisers, not from this instance.
        /// </summary>
        public virtual object Clone()
        {
            return new GARRADEXPensionsCompanySettingEntity
            {
                 GARRADEXSconRef = this.GARRADEXSconRef,
                 GARRADEXPensionsEnabled = this.GARRADEXPensionsEnabled,
                 TieredPensionProvider = this.TieredPensionProvider,
                 StartDate = this.StartDate,
                 GARRADEXEconRef = this.GARRADEXEconRef,
                 GARRADEXScotScon = this.GARRADEXScotScon,
                 GARRADEXScotEcon = this.GARRADEXScotEcon,
                 EmployerType = this.EmployerType
            };
        }

        /// <summary>
        /// Seeds with 37 and passes each column value in turn to Entity.Hash, which updates the
        /// running value through the ref parameter. UID and Parent are left out, so two entities
        /// with equal columns but different keys hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Entity.Hash(ref hash, this.GARRADEXSconRef);
            Entity.Hash(ref hash, this.GARRADEXPensionsEnabled);
            Entity.Hash(ref hash, this.TieredPensionProvider);
            Entity.Hash(ref hash, this.StartDate);
            Entity.Hash(ref hash, this.GARRADEXEconRef);
            Entity.Hash(ref hash, this.GARRADEXScotScon);
            Entity.Hash(ref hash, this.GARRADEXScotEcon);
            Entity.Hash(ref hash, this.EmployerType);

            return hash;
        }
    }

    /// <summary>
    /// Key type for the entity: Clone, GetHashCode and Equals read only Reference, so
    /// ProjectionType and ConcurrencyToken do not affect identity.
    /// </summary>
    public class GARRADEXPensionsCompanySettingIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        /// <summary>
        /// Gets or sets the auto number of the entity within the company context.
        /// </summary>
        /// <remarks>This is set to -1 because the company context is not required for the entity to be unique.</remarks>
        public int AutoNumber { get { return -1; } set { } }

        public virtual object Clone()
        {
            var instance = new GARRADEXPensionsCompanySettingIdentifier();

            instance.Reference = this.Reference;

            return instance;
        }

        /// <summary>
        /// Hashes only Reference, which matches Equals, so identifiers that compare equal also hash
        /// equal.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 37;

            // Hash key fields and auto numbers.
            Entity.Hash(ref hashCode, this.Reference);

            return hashCode;
        }

        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }

        /// <summary>
        /// Two identifiers with Reference 5 are equal even when their ConcurrencyToken values
        /// differ, and an instance of a derived class also passes the as cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If nothing is passed then they can't be equal.
            if (obj == null)
            {
                return false;
            }

            // Should the instance passed not be recognisable then they're not equal.
            var other = obj as GARRADEXPensionsCompanySettingIdentifier;
            if (other == null)
            {
                return false;
            }

            // Test primary key equality.
            if (this.Reference != other.Reference)
            {
                return false;
            }

            // Otherwise they must be equal.
            return true;
        }
    }
}
