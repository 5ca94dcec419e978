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
    /// Defines the metadata for the <see cref="ViewDepartmentsEntity"/> class.
    /// </summary>
    public class ViewDepartmentsEntityMetadata
    {
    }

    /// <summary>
    /// This class represents the aggregate root for the departments entity.
    /// </summary>
    [AccessTableSource("view_departments")]
    [MetadataType(typeof(ViewDepartmentsEntityMetadata))]
    public class ViewDepartmentsEntity : IDomainEntity
    {
        #region Private Fields
        /// <summary>
        /// The field starts with a fresh identifier, so UID is non-null until null is assigned.
        /// </summary>
        private ViewDepartmentsIdentifier uid = new ViewDepartmentsIdentifier();

        /// <summary>
        /// Parent reads this field, which is initialised to a new CompanyIdentifier.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion

        #region Constructors

        /// <summary>
        /// Initialises a new instance of the <see cref="ViewDepartmentsEntity"/> class.
        /// </summary>
        public ViewDepartmentsEntity()
            : base()
        {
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
                // A different identifier type throws InvalidCastException here. A null is
                // accepted.
                this.uid = (ViewDepartmentsIdentifier)value;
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
                return typeof(ViewDepartmentsIdentifier);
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
                    this.uid = new ViewDepartmentsIdentifier();
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the value for the DepartmentReference property.
        /// </summary>
        [AccessColumnSource("DepartmentReference")]
        public virtual string DepartmentReference { get; set; }

        /// <summary>
        /// Gets or sets the value for the DepartmentName property.
        /// </summary>
        [AccessColumnSource("DepartmentName")]
        public virtual string DepartmentName { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <param name="validationContext">An <see cref="IEntityValidationContext"/> instance.</param>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // A null UID adds a "UID" result, and the attribute checks below still run.
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // The checks are lazy and run again each time the results are enumerated.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext)) 
            {
                yield return result;
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="ViewDepartmentsEntity"/>.
        /// </returns>
        public virtual object Clone()
        {
            // Both string columns are copied by reference. The clone has its own new UID and
            // Parent.
            return new ViewDepartmentsEntity
            {
                DepartmentReference = this.DepartmentReference,
                DepartmentName = this.DepartmentName,
            };
        }

        #endregion

        #region IEquatable<Entity> Members

        public override int GetHashCode()
        {
            // The hash is seeded with 37 and folds DepartmentReference, then DepartmentName. UID
            // is not included.
            int hashCode = 37;

            Entity.Hash(ref hashCode, this.DepartmentReference);
            Entity.Hash(ref hashCode, this.DepartmentName);

            return hashCode;
        }

        #endregion
    }
}
