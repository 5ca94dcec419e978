namespace SDK.DomainServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using SDK.DomainServices.Interfaces;
    using SDK.CrossCutting;


    /// <summary>
    /// Metadata for the SSPBandEntity class.
    /// </summary>
    public class SSPBandEntityMetadata
    {
    }

    /// <summary>
	/// to store tax thresholds
    /// </summary>
		[AccessTableSource("sgtbl_SSPBand")]
	  [MetadataType(typeof(SSPBandEntityMetadata))]
    public class SSPBandEntity : IDomainEntity
    {
        /// <summary>
        /// Gets or sets the unique identifier for this entity.
        /// </summary>
        public virtual IIdentifier UID
        {
            // Returns the private identifier field, which holds a new SSPBandIdentifier from
            // construction.
            get { return this.uid; }
            // The cast throws InvalidCastException for another identifier type; null clears the
            // UID.
            set { this.uid = (SSPBandIdentifier)value; }
        }

        /// <summary>
        /// Gets or sets the parent identifier for this entity.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
			//for entities without parents, parent is the company
            get { return this.parent; }
            // The value is discarded, so Parent stays the CompanyIdentifier created with the
            // entity; this only restores a missing UID.
            set
            {
                // This is null only if null was assigned to UID.
                if (this.uid == null)
                {
                    this.uid = new SSPBandIdentifier();
                }
            }
        }

        /// <summary>
        /// Returns a value indicating that this entity has a parent that is saved with it
        /// </summary>
        public virtual bool HasParent
        {
            // Always true, with a CompanyIdentifier parent.
            get { return true; }
        }

        /// <summary>
        /// Returns the type of the identifier for this entity.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(SSPBandIdentifier); }
        }

        /// <summary>
		/// Returns the type of the parent identifier for this entity.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// Validate the entity returning a collection of ValidationResult.
        /// </summary>
        /// <returns>Collection of ValidationResult.</returns>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
			// This triggers only after null has been assigned to UID.
			if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // There are no local checks, so nothing here requires SSPFrom to be at most SSPTo.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        private SSPBandIdentifier uid = new SSPBandIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Creates a new instance of the SSPBandEntity class.
        /// </summary>
        public SSPBandEntity()
        {
			// Every numeric field starts at zero. EndOfTaxYear is not set, so it stays
			// DateTime.MinValue until assigned.
			this.SSPBandId = 0;
			this.SSPRate = 0;
			this.SSPFrom = 0;
			this.SSPTo = 0;
			this.SSPBandPrvYr = 0;
			this.SSPRatePrvYr = 0;
			this.SSPFromPrvYr = 0;
			this.SSPToPrvYr = 0;
        }
        /// <summary>
        /// Gets or sets the SSPBandId for this entity.
        /// May not be null.
        /// </summary>
    
		[AccessColumnSource("SSPBand")]
		public virtual double SSPBandId { get; set; }
        /// <summary>
        /// Gets or sets the SSPRate for this entity.
        /// May not be null.
        /// </summary>
    
		[AccessColumnSource("SSPRate")]
		public virtual double SSPRate { get; set; }
        /// <summary>
        /// Gets or sets the SSPFrom for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("SSPFrom")]
		public virtual double? SSPFrom { get; set; }
        /// <summary>
        /// Gets or sets the SSPTo for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("SSPTo")]
		public virtual double? SSPTo { get; set; }
        /// <summary>
        /// Gets or sets the SSPBandPrvYr for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("SSPBandPrvYr")]
		public virtual double? SSPBandPrvYr { get; set; }
        /// <summary>
        /// Gets or sets the SSPRatePrvYr for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("SSPRatePrvYr")]
		public virtual double? SSPRatePrvYr { get; set; }
        /// <summary>
        /// Gets or sets the SSPFromPrvYr for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("SSPFromPrvYr")]
		public virtual double? SSPFromPrvYr { get; set; }
        /// <summary>
        /// Gets or sets the SSPToPrvYr for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("SSPToPrvYr")]
		public virtual double? SSPToPrvYr { get; set; }
        /// <summary>
        /// Gets or sets the EndOfTaxYear for this entity.
        /// May not be null.
        /// </summary>
    
		[AccessColumnSource("EndOfTaxYear")]
		public virtual DateTime EndOfTaxYear { get; set; }    /// <summary>
        /// returns a copy this entity
        /// </summary>
        /// <returns>A copy of this entity</returns>
        public virtual object Clone()
        {
            // The copy gets a fresh identifier, so SSPBandReference is not carried over.
            return new SSPBandEntity
            {
                SSPBandId = this.SSPBandId,
                                SSPRate = this.SSPRate,
                                SSPFrom = this.SSPFrom,
                                SSPTo = this.SSPTo,
                                SSPBandPrvYr = this.SSPBandPrvYr,
                                SSPRatePrvYr = this.SSPRatePrvYr,
                                SSPFromPrvYr = this.SSPFromPrvYr,
                                SSPToPrvYr = this.SSPToPrvYr,
                                EndOfTaxYear = this.EndOfTaxYear            };
        }

        /// <summary>
        /// Returns a hashcode for this entity
        /// </summary>
        /// <returns>A hashcode for this entity</returns>
        public override int GetHashCode()
        {
            // The hash covers all nine data fields; nullable values pass through Entity.Hash like
            // the others.
            int hash = 37;
            Entity.Hash(ref hash, this.SSPBandId);
            Entity.Hash(ref hash, this.SSPRate);
            Entity.Hash(ref hash, this.SSPFrom);
            Entity.Hash(ref hash, this.SSPTo);
            Entity.Hash(ref hash, this.SSPBandPrvYr);
            Entity.Hash(ref hash, this.SSPRatePrvYr);
            Entity.Hash(ref hash, this.SSPFromPrvYr);
            Entity.Hash(ref hash, this.SSPToPrvYr);
            Entity.Hash(ref hash, this.EndOfTaxYear);            return hash;
        }
    }
}
