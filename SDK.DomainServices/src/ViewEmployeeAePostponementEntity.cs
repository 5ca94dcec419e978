namespace SDK.DomainServices
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    #endregion

    /// <summary>
    /// Defines the metadata for the <see cref="ViewEmployeeAePostponementEntity"/> class.
    /// </summary>
    public class ViewEmployeeAePostponementEntityMetadata
    {
    }

    /// <summary>
    /// This class represents the aggregate root for the employeeaepostponement entity.
    /// </summary>
    [AccessTableSource("view_employeeaepostponement")]
    [MetadataType(typeof(ViewEmployeeAePostponementEntityMetadata))]
    public class ViewEmployeeAePostponementEntity : IDomainEntity
    {
        #region Private Fields
        /// <summary>
        /// The field starts with a fresh identifier, so UID is non-null until null is assigned.
        /// </summary>
        private ViewEmployeeAePostponementIdentifier uid = new ViewEmployeeAePostponementIdentifier();

        /// <summary>
        /// Parent reads this field, which is initialised to a new CompanyIdentifier.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion

        #region Constructors

        /// <summary>
        /// Initialises a new instance of the <see cref="ViewEmployeeAePostponementEntity"/> class.
        /// </summary>
        public ViewEmployeeAePostponementEntity()
            : base()
        {
            // PostponementType is nullable but starts at 0. Both postponement dates start as null.
            this.PostponementType = 0;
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
                // Another identifier type throws InvalidCastException here. A null is stored.
                this.uid = (ViewEmployeeAePostponementIdentifier)value;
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
                return typeof(ViewEmployeeAePostponementIdentifier);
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
                    this.uid = new ViewEmployeeAePostponementIdentifier();
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the value for the PostponementType property.
        /// </summary>
        [AccessColumnSource("PostponementType")]
        public virtual short? PostponementType { get; set; }

        /// <summary>
        /// Gets or sets the value for the PostponementStart property.
        /// </summary>
        [AccessColumnSource("PostponementStart")]
        public virtual DateTime? PostponementStart { get; set; }

        /// <summary>
        /// Gets or sets the value for the PostponementExpiry property.
        /// </summary>
        [AccessColumnSource("PostponementExpiry")]
        public virtual DateTime? PostponementExpiry { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <param name="validationContext">An <see cref="IEntityValidationContext"/> instance.</param>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // A null UID adds a "UID" result, and the attribute checks still run.
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Results are lazy and recomputed on each enumeration.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext)) 
            {
                yield return result;
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="ViewEmployeeAePostponementEntity"/>.
        /// </returns>
        public virtual object Clone()
        {
            // The three column values are copied. The clone has its own new UID and Parent.
            return new ViewEmployeeAePostponementEntity
            {
                PostponementType = this.PostponementType,
                PostponementStart = this.PostponementStart,
                PostponementExpiry = this.PostponementExpiry,
            };
        }

        #endregion

        #region IEquatable<Entity> Members

        public override int GetHashCode()
        {
            // The hash is seeded with 37 and folds the type, start and expiry in that order. UID
            // is not included.
            int hashCode = 37;

            Entity.Hash(ref hashCode, this.PostponementType);
            Entity.Hash(ref hashCode, this.PostponementStart);
            Entity.Hash(ref hashCode, this.PostponementExpiry);

            return hashCode;
        }

        #endregion
    }
}
