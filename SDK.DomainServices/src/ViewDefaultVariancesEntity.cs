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
    /// Defines the metadata for the <see cref="ViewDefaultVariancesEntity"/> class.
    /// </summary>
    public class ViewDefaultVariancesEntityMetadata
    {
    }

    /// <summary>
    /// This class represents the aggregate root for the defaultvariances entity.
    /// </summary>
    [AccessTableSource("view_defaultvariances")]
    [MetadataType(typeof(ViewDefaultVariancesEntityMetadata))]
    public class ViewDefaultVariancesEntity : IDomainEntity
    {
        #region Private Fields
        /// <summary>
        /// The field starts with a fresh identifier, so UID is non-null until a caller assigns
        /// null.
        /// </summary>
        private ViewDefaultVariancesIdentifier uid = new ViewDefaultVariancesIdentifier();

        /// <summary>
        /// Parent reads this field. It starts as a new CompanyIdentifier.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion

        #region Constructors

        /// <summary>
        /// Initialises a new instance of the <see cref="ViewDefaultVariancesEntity"/> class.
        /// </summary>
        public ViewDefaultVariancesEntity()
            : base()
        {
            // VarianceType and VarianceAmount start at 0. Description, IncForVariance and
            // VarianceTypeText start as null.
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
                // Assigning any other identifier type throws InvalidCastException. A null is
                // stored as is.
                this.uid = (ViewDefaultVariancesIdentifier)value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a parent identifier.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                // Always true. The parent type is CompanyIdentifier.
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
                return typeof(ViewDefaultVariancesIdentifier);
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
                // The assigned value is not read. The setter only gives uid a fresh identifier
                // when uid is null.
                if (this.uid == null)
                {
                    this.uid = new ViewDefaultVariancesIdentifier();
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the value for the Description property.
        /// </summary>
        [AccessColumnSource("Description")]
        public virtual string Description { get; set; }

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
        [AccessColumnSource("VarianceTypeText")]
        public virtual string VarianceTypeText { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <param name="validationContext">An <see cref="IEntityValidationContext"/> instance.</param>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // A null UID yields one result named "UID", and then the attribute checks still run.
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // The results are lazy. Checks run only as the caller enumerates them, and they run
            // again on each enumeration.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext)) 
            {
                yield return result;
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="ViewDefaultVariancesEntity"/>.
        /// </returns>
        public virtual object Clone()
        {
            // Only the five column values are copied. The clone keeps its own newly initialised
            // UID and Parent.
            return new ViewDefaultVariancesEntity
            {
                Description = this.Description,
                IncForVariance = this.IncForVariance,
                VarianceType = this.VarianceType,
                VarianceAmount = this.VarianceAmount,
                VarianceTypeText = this.VarianceTypeText,
            };
        }

        #endregion

        #region IEquatable<Entity> Members

        public override int GetHashCode()
        {
            // The hash is seeded with 37 and folds the column values in declaration order. UID is
            // left out, so the key does not affect it.
            int hashCode = 37;

            Entity.Hash(ref hashCode, this.Description);
            Entity.Hash(ref hashCode, this.IncForVariance);
            Entity.Hash(ref hashCode, this.VarianceType);
            Entity.Hash(ref hashCode, this.VarianceAmount);
            Entity.Hash(ref hashCode, this.VarianceTypeText);

            return hashCode;
        }

        #endregion
    }
}
