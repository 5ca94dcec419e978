using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using LinqSpecs;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// Defines the meta data for the Company QD Pattern.
    /// </summary>
    public class CompanyQDPatternEntityMetadata
    {
    }

    /// <summary>
    /// Company QD Pattern entity.
    /// </summary>
    [AccessTableSource("sgtbl_CompanyQDPattern")]
    [MetadataType(typeof(CompanyQDPatternEntityMetadata))]
    public class CompanyQDPatternEntity : IDomainEntity
    {
        /// <summary>
        /// Backing field for the UID.
        /// </summary>
        private CompanyQDPatternIdentifier uid = new CompanyQDPatternIdentifier();

        /// <summary>
        /// Backing field for the Parent.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Overridden implementation of UID.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // The setter casts, so an identifier of another type throws InvalidCastException.
            set { this.uid = (CompanyQDPatternIdentifier)value; }
        }

        /// <summary>
        /// Overridden implementation of Parent.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            // The assigned value is discarded; Parent always returns the CompanyIdentifier created
            // with this entity, and the setter only recreates a null UID.
            set
            {
                if (this.uid == null)
                {
                    this.uid = new CompanyQDPatternIdentifier();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this entity has a parent.
        /// </summary>
        public virtual bool HasParent
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the type of the identifier.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(CompanyQDPatternIdentifier); }
        }

        /// <summary>
        /// Gets the type of the parent identifier.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// Instantiates an instance of the CompanyQDPattern class.
        /// </summary>
        public CompanyQDPatternEntity()
        {
            // Seven characters, one per day from Sunday to Saturday, matching the property name;
            // the default marks only the fourth day, Wednesday, with Q.
            this.SunToSatPattern = "NNNQNNN";
        }

        /// <summary>
        /// Sun, Sat QD Pattern.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("SunToSatPattern")]
        public virtual string SunToSatPattern { get; set; }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>The clone.</returns>
        public virtual object Clone()
        {
            var instance = new CompanyQDPatternEntity
            {
                SunToSatPattern = this.SunToSatPattern
            };

            return instance;
        }

        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.SunToSatPattern);

            return hash;
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <param name="validationContext">The validation context.</param>
        /// <returns>The collection of validation results.</returns>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Null and empty give separate messages; the second check guards against null so only
            // one of the two errors is ever produced for a value.
            if (validationContext.ShouldValidate("SunToSatPattern") && this.SunToSatPattern == null)
            {
                yield return new ValidationResult("This field cannot be null.", "SunToSatPattern", this.UID, this.Parent);
            }

            if (validationContext.ShouldValidate("SunToSatPattern") && this.SunToSatPattern != null && this.SunToSatPattern == string.Empty)
            {
                yield return new ValidationResult("This field cannot be empty.", "SunToSatPattern", this.UID, this.Parent);
            }

            foreach (ValidationResult error in EntityValidator.Validate(this, validationContext))
            {
                yield return error;
            }
        }

        /// <summary>
        /// The names of properties that validation results and contexts refer to.
        /// </summary>
        public static class PropertyNames
        {
            public const string SunToSatPattern = "SunToSatPattern";
        }
    }
}
