namespace SDK.DomainServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using SDK.DomainServices.Interfaces;
    using SDK.CrossCutting;


    /// <summary>
    /// Metadata for the PostStagingDateDetailsEntity class.
    /// </summary>
    public class PostStagingDateDetailsEntityMetadata
    {
    }

    /// <summary>
	/// Lots of (not yet implemented).States are currently for wizard temporary storage only
    /// </summary>
		[AccessTableSource("sgtbl_PostStagingDateDetails")]
	[MetadataType(typeof(PostStagingDateDetailsEntityMetadata))]
    public class PostStagingDateDetailsEntity : IDomainEntity
    {
        /// <summary>
        /// Gets or sets the unique identifier for this entity.
        /// </summary>
        public virtual IIdentifier UID
        {
            // Returns the private identifier field, which holds a new
            // PostStagingDateDetailsIdentifier from construction.
            get { return this.uid; }
            // The cast throws InvalidCastException for another identifier type; null is accepted
            // and clears the UID.
            set { this.uid = (PostStagingDateDetailsIdentifier)value; }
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
                // This is null only if null was assigned through the UID setter.
                if (this.uid == null)
                {
                    this.uid = new PostStagingDateDetailsIdentifier();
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
            get { return typeof(PostStagingDateDetailsIdentifier); }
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

            // There are no local field checks, so the TPRAdvice and WizardState strings are
            // checked only by EntityValidator.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        private PostStagingDateDetailsIdentifier uid = new PostStagingDateDetailsIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Creates a new instance of the PostStagingDateDetailsEntity class.
        /// </summary>
        public PostStagingDateDetailsEntity()
        {
			// A new record starts with AllDone false.
			this.AllDone = false;
        }
        /// <summary>
        /// Gets or sets the TPRStagingDate for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("TPRStagingDate")]
		public virtual DateTime? TPRStagingDate { get; set; }
        /// <summary>
        /// Gets or sets the TPRAdvice for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("TPRAdvice")]
		public virtual string TPRAdvice { get; set; }
        /// <summary>
        /// Gets or sets the WizardState for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("WizardState")]
		public virtual string WizardState { get; set; }
        /// <summary>
        /// Gets or sets the AllDone for this entity.
        /// May not be null.
        /// </summary>
    
		[AccessColumnSource("AllDone")]
		public virtual bool AllDone { get; set; }    /// <summary>
        /// returns a copy this entity
        /// </summary>
        /// <returns>A copy of this entity</returns>
        public virtual object Clone()
        {
            // The ID key stays behind, so the copy has ID zero until one is assigned.
            return new PostStagingDateDetailsEntity
            {
                TPRStagingDate = this.TPRStagingDate,
                                TPRAdvice = this.TPRAdvice,
                                WizardState = this.WizardState,
                                AllDone = this.AllDone            };
        }

        /// <summary>
        /// Returns a hashcode for this entity
        /// </summary>
        /// <returns>A hashcode for this entity</returns>
        public override int GetHashCode()
        {
            // The hash covers the data fields only; the ID key is left out.
            int hash = 37;
            Entity.Hash(ref hash, this.TPRStagingDate);
            Entity.Hash(ref hash, this.TPRAdvice);
            Entity.Hash(ref hash, this.WizardState);
            Entity.Hash(ref hash, this.AllDone);            return hash;
        }
    }
}
