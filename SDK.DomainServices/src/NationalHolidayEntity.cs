namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    #region NationalHolidayEntityMetadata

    /// <summary>
    /// Empty metadata class named by MetadataType; it adds no rules beyond the attributes on the
    /// entity itself.
    /// </summary>
    public class NationalHolidayEntityMetadata
    {
    }

    #endregion

    #region NationalHolidayEntity

    [AccessTableSource("sgtbl_NationalHoliday")]
    [MetadataType(typeof(NationalHolidayEntityMetadata))]
    public class NationalHolidayEntity : IDomainEntity
    {
        #region IDomainEntity

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // The cast throws for any identifier that is not a NationalHolidayIdentifier.
            set { this.uid = (NationalHolidayIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            set { if (this.uid == null) { this.uid = new NationalHolidayIdentifier(); } }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(NationalHolidayIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        public virtual IEnumerable<IValidationResult> Validate(
            IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult(
                    "This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Only an empty string is rejected here; a null Description passes this check, and
            // length is otherwise left to the StringLength attribute via EntityValidator.
            if (validationContext.ShouldValidate("Description"))
            {
                if (this.Description != null && this.Description == string.Empty)
                {
                    yield return new ValidationResult(
                        "This field cannot be empty.", "Description", this.UID, this.Parent);
                }
            }

            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        private NationalHolidayIdentifier uid = new NationalHolidayIdentifier();

        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion

        #region Constructors

        /// <summary>
        /// Initialises a new instance of the <see cref="NationalHolidayEntity"/> class for the table
        /// sgtbl_NationalHoliday.
        /// </summary>
        public NationalHolidayEntity()
        {
            // A new holiday applies to no nation until one of the flags is set.
            this.England = false;
            this.Wales = false;
            this.Scotland = false;
            this.NorthernIreland = false;
        }

        #endregion

        #region Properties

            #region Column Properties

            /// <summary>
            /// Gets or sets the description value for a bank holiday.
            /// </summary>
            [AccessColumnSource("Description")]
            [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
            public virtual string Description { get; set; }

            [AccessColumnSource("England")]
            public virtual bool England { get; set; }

            [AccessColumnSource("Wales")]
            public virtual bool Wales { get; set; }

            [AccessColumnSource("Scotland")]
            public virtual bool Scotland { get; set; }

            [AccessColumnSource("NorthernIreland")]
            public virtual bool NorthernIreland { get; set; }

            #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Returns a standard clone of the current <see cref="NationalHolidayEntity"/> entity.
        /// </summary>
        public virtual object Clone()
        {
            // Description is a string, so the clone refers to the same instance; the key in UID is
            // not copied.
            return new NationalHolidayEntity
            {
                 Description = this.Description,
                 England = this.England,
                 Wales = this.Wales,
                 Scotland = this.Scotland,
                 NorthernIreland = this.NorthernIreland,
            };
        }

        /// <summary>
        /// Returns a hash value used to uniquely identify a <see cref="NationalHolidayEntity"/> instance.
        /// </summary>
        /// <returns>
        /// A <see cref="int"/> value that contains a hash generated for the instance entity.
        /// </returns>
        public override int GetHashCode()
        {
            var hash = 37;

            Entity.Hash(ref hash, this.Description);
            Entity.Hash(ref hash, this.England);
            Entity.Hash(ref hash, this.Wales);
            Entity.Hash(ref hash, this.Scotland);
            Entity.Hash(ref hash, this.NorthernIreland);

            return hash;
        }

        #endregion
    }

    #endregion

    #region NationalHolidayIdentifier

    /// <summary>
    /// The key is HolidayDate plus Custom, so the same date can exist once as a custom entry and
    /// once as a standard one.
    /// </summary>
    public class NationalHolidayIdentifier : IParentIdentifier
    {
        #region IParentIdentifier

            #region Properties

            public string ProjectionType { get; set; }

            public int ConcurrencyToken { get; set; }

            /// <summary>
            /// Gets or sets the date of the local holiday.
            /// </summary>
            [AccessColumnSource("HolidayDate")]
            public DateTime HolidayDate { get; set; }

            /// <summary>
            /// Gets or sets whether or not the holiday is a custom entry.
            /// </summary>
            [AccessColumnSource("Custom")]
            public bool Custom { get; set; }

            /// <summary>
            /// Gets or sets the auto number of the entity within the company context.
            /// </summary>
            /// <remarks>This is set to -1 because the company context is not required for the entity to be unique.</remarks>
            public int AutoNumber { get { return -1; } set { } }

            #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Returns a standard clone of the current <see cref="NationalHolidayIdentifier"/> instance.
        /// </summary>
        /// <returns>An <see cref="Object"/> instance clones from the current identifier instance.</returns>
        public virtual object Clone()
        {
            var instance = new NationalHolidayIdentifier();

            instance.HolidayDate = this.HolidayDate;
            instance.Custom = this.Custom;

            return instance;
        }

        /// <summary>
        /// Returns a unique hash identifier for the current instance.
        /// </summary>
        /// <returns>A <see cref="int"/> value that represents a hash identifier for the current instance.</returns>
        public override int GetHashCode()
        {
            var hashCode = 37;

            // Hash key fields and auto numbers.
            Entity.Hash(ref hashCode, this.HolidayDate);
            Entity.Hash(ref hashCode, this.Custom);

            return hashCode;
        }

        /// <summary>
        /// Returns a hash for the object passed or 0 (zero) if no object is passed.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to generate a hash for.</param>
        /// <returns>A <see cref="int"/> value that contains a hash for the object rquested.</returns>
        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }

        /// <summary>
        /// Determines whether the current instance is logically equal in value to the
        /// <see cref="object"/> instance passed.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> instance to check equality with.</param>
        /// <returns>A <see cref="bool"/> value indicating whether equality has been detected.</returns>
        public override bool Equals(object obj)
        {
            // If nothing is passed then they can't be equal.
            if (obj == null)
            {
                return false;
            }

            // Should the instance passed not be recognisable then they're not equal.
            var other = obj as NationalHolidayIdentifier;
            if (other == null)
            {
                return false;
            }

            // Test primary key equality.
            if (this.HolidayDate != other.HolidayDate)
            {
                return false;
            }
            if (this.Custom != other.Custom)
            {
                return false;
            }

            // Otherwise they must be equal.
            return true;
        }

        #endregion
    }

    #endregion
}
