namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    #region NatInsRateEntity

    /// <summary>
    /// The sgtbl_NatInsRate table as an entity.
    /// </summary>
    [AccessTableSource("sgtbl_NatInsRate")]
    [MetadataType(typeof(NatInsRateEntityMetadata))]
    public class NatInsRateEntity : IDomainEntity
    {
        #region IDomainEntity

        /// <summary>
        /// Setting UID casts to NatInsRateIdentifier, so passing any other identifier type throws
        /// an InvalidCastException; a null value is accepted and later reported by Validate.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return this.uid; }
            set { this.uid = (NatInsRateIdentifier)value; }
        }

        /// <summary>
        /// The setter ignores the value passed; it only recreates an empty identifier when UID is
        /// null, so the parent stays the default CompanyIdentifier.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            set { if (this.uid == null) { this.uid = new NatInsRateIdentifier(); } }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(NatInsRateIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// A null UID is yielded first, then the attribute-driven results from EntityValidator;
        /// results are lazy and only produced as the caller enumerates.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(
            IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult(
                    "This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        private NatInsRateIdentifier uid = new NatInsRateIdentifier();

        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion

        #region Constructors

        /// <summary>
        /// Initialises a new instance of the <see cref="NatInsRateEntity"/> class for the table
        /// sgtbl_NatInsRate.
        /// </summary>
        public NatInsRateEntity()
        {
            // SequenceID is nullable but starts at 0 rather than null, so a new entity never
            // reports a missing sequence.
            this.EmployerRate = 0;
            this.EmployeeRate = 0;
            this.SequenceID = 0;
        }

        #endregion

        #region Properties

            #region Column Properties

            /// <summary>
            /// Gets or sets the end of tax year value against which changes in pay rule value are
            /// recorded.
            /// </summary>
            [Required]
            [AccessColumnSource("EndOfTaxYear")]
            public virtual DateTime EndOfTaxYear { get; set; }

            /// <summary>
            /// Gets or sets the employer rate value as represented in the column EmployerRate.
            /// </summary>
            [Required]
            [AccessColumnSource("EmployerRate")]
            public virtual double EmployerRate { get; set; }

            /// <summary>
            /// Gets or sets the employee's rate value as represented in the column EmployeeRate.
            /// </summary>
            [Required]
            [AccessColumnSource("EmployeeRate")]
            public virtual double EmployeeRate { get; set; }

            /// <summary>
            /// Gets or sets the record sequence value.
            /// </summary>
            [AccessColumnSource("SequenceID")]
            public virtual int? SequenceID { get; set; }

            #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Returns a standard clone of the current <see cref="NatInsRateEntity"/> entity.
        /// </summary>
        /// <returns>An <see cref="Object"/> instance cloned from the current entity.</returns>
        public virtual object Clone()
        {
            // Only column values are copied; the clone gets a fresh default identifier and parent,
            // so it does not share or keep this entity's key.
            return new NatInsRateEntity
            {
                 EndOfTaxYear = this.EndOfTaxYear,
                 EmployerRate = this.EmployerRate,
                 EmployeeRate = this.EmployeeRate,
                 SequenceID = this.SequenceID,
            };
        }

        /// <summary>
        /// Returns a hash value used to uniquely identify a <see cref="NatInsRateEntity"/> instance.
        /// </summary>
        /// <returns>
        /// A <see cref="int"/> value that contains a hash generated for the instance entity.
        /// </returns>
        public override int GetHashCode()
        {
            // 37 is the seed that Entity.Hash folds each field into in turn; the order of the
            // calls changes the result.
            var hash = 37;

            Entity.Hash(ref hash, this.EndOfTaxYear);
            Entity.Hash(ref hash, this.EmployerRate);
            Entity.Hash(ref hash, this.EmployeeRate);
            Entity.Hash(ref hash, this.SequenceID);

            return hash;
        }

        #endregion
    }

    #endregion

    #region NatInsRateIdentifier

    /// <summary>
    /// A unique identifier meta type for the specified <see cref="NatInsRateEntity"/> class.
    /// </summary>
    public class NatInsRateIdentifier : IParentIdentifier
    {
        #region IParentIdentifier

            #region Properties

            /// <summary>
            /// ProjectionType and ConcurrencyToken take no part in Clone, GetHashCode or Equals, so
            /// identifiers differing only in these are equal.
            /// </summary>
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
            /// Gets or sets the actual N/I Category reference.
            /// </summary>
            [AccessColumnSource("NICatReference")]
            public int NICatReference { get; set; }

            /// <summary>
            /// Gets or sets the auto number of the entity within the company context.
            /// </summary>
            /// <remarks>This is set to -1 because the company context is not required for the entity to be unique.</remarks>
            public int AutoNumber { get { return -1; } set { } }

            #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Returns a standard clone of the current <see cref="NatInsRateIdentifier"/> instance.
        /// </summary>
        /// <returns>An <see cref="Object"/> instance clones from the current identifier instance.</returns>
        public virtual object Clone()
        {
            var instance = new NatInsRateIdentifier();

            instance.ValidFrom = this.ValidFrom;
            instance.BandIndex = this.BandIndex;
            instance.NICatReference = this.NICatReference;

            return instance;
        }

        /// <summary>
        /// Returns a unique hash identifier for the current instance.
        /// </summary>
        /// <returns>A <see cref="int"/> value that represents a hash identifier for the current instance.</returns>
        public override int GetHashCode()
        {
            // Hashes the same three fields that Equals compares, which keeps equal identifiers
            // hashing alike for dictionary lookups.
            var hashCode = 37;

            // Hash key fields and auto numbers.
            Entity.Hash(ref hashCode, this.ValidFrom);
            Entity.Hash(ref hashCode, this.BandIndex);
            Entity.Hash(ref hashCode, this.NICatReference);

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
            var other = obj as NatInsRateIdentifier;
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
            if (this.NICatReference != other.NICatReference)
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
