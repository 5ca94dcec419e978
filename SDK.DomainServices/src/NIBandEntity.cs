namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    #region NIBandEntityMetadata

    /// <summary>
    /// Empty metadata class named by MetadataType; it adds no rules.
    /// </summary>
    public class NIBandEntityMetadata
    {
    }

    #endregion

    #region NIBandEntity

    /// <summary>
    /// The sgtbl_NatInsBand table as an entity.
    /// </summary>
    [AccessTableSource("sgtbl_NatInsBand")]
    [MetadataType(typeof(NIBandEntityMetadata))]
    public class NIBandEntity : IDomainEntity
    {
        #region IDomainEntity

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // The cast throws for any identifier that is not an NIBandIdentifier.
            set { this.uid = (NIBandIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            set { if (this.uid == null) { this.uid = new NIBandIdentifier(); } }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(NIBandIdentifier); }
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

            // Null and empty produce separate messages, and StringLength(MinimumLength = 1) can
            // report the empty case again via EntityValidator.
            if (validationContext.ShouldValidate("BandDescription"))
            {
                if (this.BandDescription == null)
                {
                    yield return new ValidationResult(
                        "This field cannot be null.", "BandDescription", this.UID, this.Parent);
                }

                if (this.BandDescription != null && this.BandDescription == string.Empty)
                {
                    yield return new ValidationResult(
                        "This field cannot be empty.", "BandDescription", this.UID, this.Parent);
                }
            }

            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        private NIBandIdentifier uid = new NIBandIdentifier();

        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion

        #region Constructors

        /// <summary>
        /// Initialises a new instance of the <see cref="NIBandEntity"/> class for the table
        /// sgtbl_NatInsBand.
        /// </summary>
        public NIBandEntity()
        {
            // BandTo, BandWidth and SequenceID are nullable but start at 0, so null appears only
            // when set explicitly or loaded that way.
            this.BandFrom = 0;
            this.BandTo = 0;
            this.BandWidth = 0;
            this.SequenceID = 0;
        }

        #endregion

        #region Properties

            #region Column Properties

            /// <summary>
            /// Gets or sets the end of tax year value against which changes in pay rule value are
            /// recorded.
            /// </summary>
            [AccessColumnSource("EndOfTaxYear")]
            public virtual DateTime EndOfTaxYear { get; set; }

            /// <summary>
            /// Gets or sets the band description value.
            /// </summary>
            [AccessColumnSource("BandDescription")]
            [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
            public virtual string BandDescription { get; set; }

            /// <summary>
            /// Gets or sets the minimum pay band value.
            /// </summary>
            [AccessColumnSource("BandFrom")]
            public virtual double BandFrom { get; set; }

            /// <summary>
            /// Gets or sets the maxmimum pay band value.
            /// </summary>
            [AccessColumnSource("BandTo")]
            public virtual double? BandTo { get; set; }
            
            /// <summary>
            /// Gets or sets the pay band width value in pence or points.
            /// </summary>
            [AccessColumnSource("BandWidth")]
            public virtual double? BandWidth { get; set; }

            /// <summary>
            /// Gets or sets the record sequence value.
            /// </summary>
            [AccessColumnSource("SequenceID")]
            public virtual int? SequenceID { get; set; }

            #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Returns a standard clone of the current <see cref="NIBandEntity"/> entity.
        /// </summary>
        /// <returns>An <see cref="Object"/> instance cloned from the current entity.</returns>
        public virtual object Clone()
        {
            // The BandDescription string is shared with the clone; the identifier key is not
            // copied.
            return new NIBandEntity
            {
                 EndOfTaxYear = this.EndOfTaxYear,
                 BandDescription = this.BandDescription,
                 BandFrom = this.BandFrom,
                 BandTo = this.BandTo,
                 BandWidth = this.BandWidth,
                 SequenceID = this.SequenceID,
            };
        }

        /// <summary>
        /// Returns a hash value used to uniquely identify a <see cref="NIBandEntity"/> instance.
        /// </summary>
        /// <returns>
        /// A <see cref="int"/> value that contains a hash generated for the instance entity.
        /// </returns>
        public override int GetHashCode()
        {
            var hash = 37;

            Entity.Hash(ref hash, this.EndOfTaxYear);
            Entity.Hash(ref hash, this.BandDescription);
            Entity.Hash(ref hash, this.BandFrom);
            Entity.Hash(ref hash, this.BandTo);
            Entity.Hash(ref hash, this.BandWidth);
            Entity.Hash(ref hash, this.SequenceID);

            return hash;
        }

        #endregion
    }

    #endregion

    #region NIBandIdentifier

    /// <summary>
    /// A unique identifier meta type for the specified <see cref="NIBandEntity"/> class.
    /// </summary>
    public class NIBandIdentifier : IParentIdentifier
    {
        #region IParentIdentifier

            #region Properties

            public string ProjectionType { get; set; }

            public int ConcurrencyToken { get; set; }

            /// <summary>
            /// Gets or sets the start of the tax year for this record.
            /// </summary>
            [AccessColumnSource("ValidFrom")]
            public DateTime ValidFrom { get; set; }

            /// <summary>
            /// Gets or sets the N/I Band index.
            /// </summary>
            [AccessColumnSource("BandIndex")]
            public int BandIndex { get; set; }

            /// <summary>
            /// Gets or sets the auto number of the entity within the company context.
            /// </summary>
            /// <remarks>This is set to -1 because the company context is not required for the entity to be unique.</remarks>
            public int AutoNumber { get { return -1; } set { } }

            #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Returns a standard clone of the current <see cref="NIBandIdentifier"/> instance.
        /// </summary>
        /// <returns>An <see cref="Object"/> instance clones from the current identifier instance.</returns>
        public virtual object Clone()
        {
            var instance = new NIBandIdentifier();

            instance.ValidFrom = this.ValidFrom;
            instance.BandIndex = this.BandIndex;

            return instance;
        }

        /// <summary>
        /// Returns a unique hash identifier for the current instance.
        /// </summary>
        /// <returns>A <see cref="int"/> value that represents a hash identifier for the current instance.</returns>
        public override int GetHashCode()
        {
            // Hashes the same two fields that Equals compares.
            var hashCode = 37;

            // Hash key fields and auto numbers.
            Entity.Hash(ref hashCode, this.ValidFrom);
            Entity.Hash(ref hashCode, this.BandIndex);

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
            var other = obj as NIBandIdentifier;
            if (other == null)
            {
                return false;
            }

            // Test primary key equality.
            if (this.ValidFrom != other.ValidFrom)
            {
                return false;
            }
            if (this.BandIndex != other.BandIndex)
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
