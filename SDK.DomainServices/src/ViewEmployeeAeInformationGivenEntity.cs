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
    /// Defines the metadata for the <see cref="ViewEmployeeAeInformationGivenEntity"/> class.
    /// </summary>
    public class ViewEmployeeAeInformationGivenEntityMetadata
    {
    }

    /// <summary>
    /// This class represents the aggregate root for the employeeaeinformationgiven entity.
    /// </summary>
    [AccessTableSource("view_employeeaeinformationgiven")]
    [MetadataType(typeof(ViewEmployeeAeInformationGivenEntityMetadata))]
    public class ViewEmployeeAeInformationGivenEntity : IDomainEntity
    {
        #region Private Fields
        /// <summary>
        /// The field starts with a fresh identifier, so UID is non-null until null is assigned.
        /// </summary>
        private ViewEmployeeAeInformationGivenIdentifier uid = new ViewEmployeeAeInformationGivenIdentifier();

        /// <summary>
        /// Parent reads this field, which is initialised to a new CompanyIdentifier.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion

        #region Constructors

        /// <summary>
        /// Initialises a new instance of the <see cref="ViewEmployeeAeInformationGivenEntity"/> class.
        /// </summary>
        public ViewEmployeeAeInformationGivenEntity()
            : base()
        {
            // InformationType is a non-nullable short, so it always holds a value. The dates start
            // as null, or as DateTime.MinValue for DateDue.
            this.InformationType = 0;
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
                this.uid = (ViewEmployeeAeInformationGivenIdentifier)value;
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
                return typeof(ViewEmployeeAeInformationGivenIdentifier);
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
                    this.uid = new ViewEmployeeAeInformationGivenIdentifier();
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the value for the InformationType property.
        /// </summary>
        [AccessColumnSource("InformationType")]
        public virtual short InformationType { get; set; }

        /// <summary>
        /// Gets or sets the value for the DateGiven property.
        /// </summary>
        [AccessColumnSource("DateGiven")]
        public virtual DateTime? DateGiven { get; set; }

        /// <summary>
        /// Gets or sets the value for the DateDue property.
        /// </summary>
        [AccessColumnSource("DateDue")]
        public virtual DateTime DateDue { get; set; }

        /// <summary>
        /// Gets or sets the value for the SchemeStartDate property.
        /// </summary>
        [AccessColumnSource("SchemeStartDate")]
        public virtual DateTime? SchemeStartDate { get; set; }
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
        /// A new instance of <see cref="ViewEmployeeAeInformationGivenEntity"/>.
        /// </returns>
        public virtual object Clone()
        {
            // The four column values are copied. The clone keeps its own new UID and Parent.
            return new ViewEmployeeAeInformationGivenEntity
            {
                InformationType = this.InformationType,
                DateGiven = this.DateGiven,
                DateDue = this.DateDue,
                SchemeStartDate = this.SchemeStartDate,
            };
        }

        #endregion

        #region IEquatable<Entity> Members

        public override int GetHashCode()
        {
            // The hash is seeded with 37 and folds InformationType, then the three dates in order.
            // UID is not included.
            int hashCode = 37;

            Entity.Hash(ref hashCode, this.InformationType);
            Entity.Hash(ref hashCode, this.DateGiven);
            Entity.Hash(ref hashCode, this.DateDue);
            Entity.Hash(ref hashCode, this.SchemeStartDate);

            return hashCode;
        }

        #endregion
    }
}
