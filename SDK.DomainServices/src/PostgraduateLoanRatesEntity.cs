namespace SDK.DomainServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using SDK.DomainServices.Interfaces;
    using SDK.CrossCutting;


    /// <summary>
    /// Metadata for the PostgraduateLoanRatesEntity class.
    /// </summary>
    public class PostgraduateLoanRatesEntityMetadata
    {
    }

    /// <summary>
	/// to store tax thresholds
    /// </summary>
		[AccessTableSource("sgtbl_PostgraduateLoanRates")]
	  [MetadataType(typeof(PostgraduateLoanRatesEntityMetadata))]
    public class PostgraduateLoanRatesEntity : IDomainEntity
    {
        /// <summary>
        /// Gets or sets the unique identifier for this entity.
        /// </summary>
        public virtual IIdentifier UID
        {
            // Returns the private identifier field, which holds a new
            // PostgraduateLoanRatesIdentifier from construction.
            get { return this.uid; }
            // The cast throws InvalidCastException for another identifier type; assigning null
            // leaves the entity without a UID.
            set { this.uid = (PostgraduateLoanRatesIdentifier)value; }
        }

        /// <summary>
        /// Gets or sets the parent identifier for this entity.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
			//for entities without parents, parent is the company
            get { return this.parent; }
            // The value is never stored, so Parent always returns the CompanyIdentifier created
            // with the entity; this only restores a missing UID.
            set
            {
                // This is null only after null has been assigned to UID.
                if (this.uid == null)
                {
                    this.uid = new PostgraduateLoanRatesIdentifier();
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
            get { return typeof(PostgraduateLoanRatesIdentifier); }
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
			// This triggers only once null has been assigned to UID.
			if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // There are no field checks here, so all field rules come from EntityValidator.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        private PostgraduateLoanRatesIdentifier uid = new PostgraduateLoanRatesIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Creates a new instance of the PostgraduateLoanRatesEntity class.
        /// </summary>
        public PostgraduateLoanRatesEntity()
        {
			// Both amounts start at zero rather than null, even though the columns accept null.
			this.PGLRThreshold = 0;
			this.PGLRRate = 0;
        }
        /// <summary>
        /// Gets or sets the EndOfTaxYear for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("EndOfTaxYear")]
		public virtual DateTime? EndOfTaxYear { get; set; }
        /// <summary>
        /// Gets or sets the ValidFrom for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("ValidFrom")]
		public virtual DateTime? ValidFrom { get; set; }
        /// <summary>
        /// Gets or sets the PGLRThreshold for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("PGLRThreshold")]
		public virtual double? PGLRThreshold { get; set; }
        /// <summary>
        /// Gets or sets the PGLRRate for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("PGLRRate")]
		public virtual double? PGLRRate { get; set; }    /// <summary>
        /// returns a copy this entity
        /// </summary>
        /// <returns>A copy of this entity</returns>
        public virtual object Clone()
        {
            // The copy gets a fresh identifier, so the Reference key is not carried over.
            return new PostgraduateLoanRatesEntity
            {
                EndOfTaxYear = this.EndOfTaxYear,
                                ValidFrom = this.ValidFrom,
                                PGLRThreshold = this.PGLRThreshold,
                                PGLRRate = this.PGLRRate            };
        }

        /// <summary>
        /// Returns a hashcode for this entity
        /// </summary>
        /// <returns>A hashcode for this entity</returns>
        public override int GetHashCode()
        {
            // The hash covers the two dates and both amounts; a null value goes through
            // Entity.Hash like any other.
            int hash = 37;
            Entity.Hash(ref hash, this.EndOfTaxYear);
            Entity.Hash(ref hash, this.ValidFrom);
            Entity.Hash(ref hash, this.PGLRThreshold);
            Entity.Hash(ref hash, this.PGLRRate);            return hash;
        }
    }
}
