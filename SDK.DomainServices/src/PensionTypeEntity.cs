namespace SDK.DomainServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using SDK.DomainServices.Interfaces;
    using SDK.CrossCutting;


    /// <summary>
	/// There is no documentation for this table in the SQL Server
	/// model so no summary can be generated for this class
    /// </summary>
		[AccessTableSource("sgtbl_PensionType")]
	[MetadataType(typeof(PensionTypeEntityMetadata))]
    public class PensionTypeEntity : IDomainEntity
    {
        /// <summary>
        /// Gets or sets the unique identifier for this entity.
        /// </summary>
        public virtual IIdentifier UID
        {
            // Returns the private identifier field, which holds a new PensionTypeIdentifier from
            // construction until something replaces it.
            get { return this.uid; }
            // The cast throws InvalidCastException for any other identifier type; a null value
            // passes the cast and leaves the entity without a UID.
            set { this.uid = (PensionTypeIdentifier)value; }
        }

        /// <summary>
        /// Gets or sets the parent identifier for this entity.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
			//for entities without parents, parent is the company
            get { return this.parent; }
            // The assigned value is never stored, so Parent keeps returning the CompanyIdentifier
            // created with the entity; the setter only restores a missing UID.
            set
            {
                // The UID can be null here only if null was assigned through the UID setter.
                if (this.uid == null)
                {
                    this.uid = new PensionTypeIdentifier();
                }
            }
        }

        /// <summary>
        /// Returns a value indicating that this entity has a parent that is saved with it
        /// </summary>
        public virtual bool HasParent
        {
            // Always true, so callers treat this entity as saved under a parent of type
            // CompanyIdentifier.
            get { return true; }
        }

        /// <summary>
        /// Returns the type of the identifier for this entity.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(PensionTypeIdentifier); }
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
			// Reachable only after null has been assigned to UID, since the field starts with a
			// new identifier.
			if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Description checks run only when the validation context asks for this field, so a
            // partial validation can skip them.
            if (validationContext.ShouldValidate("Description"))
            {
				const int MaxLength = 50;

				// Null is not reported here; only an empty string is, so a missing Description
				// passes this check.
				if (this.Description != null && this.Description == string.Empty)
				{
					yield return new ValidationResult("This field cannot be empty.", "Description", this.UID, this.Parent);
				}

				// The limit of 50 matches the StringLength attribute on the property; change both
				// together. A 51 character value yields one result.
				if (!string.IsNullOrEmpty(this.Description) && this.Description.Length > MaxLength)
				{
					yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", MaxLength), "Description", this.UID, this.Parent);
				}
            }

            // Field level results come first, then those from EntityValidator, so callers see them
            // in that order.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        private PensionTypeIdentifier uid = new PensionTypeIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Creates a new instance of the PensionTypeEntity class.
        /// </summary>
        public PensionTypeEntity()
        {
			// All flags start false except EmployeeReliefFlag, which a new entity has set to true.
			this.EmployerRebateFlag = false;
			this.EmployerTotalFlag = false;
			this.EmployeeRebateFlag = false;
			this.EmployeeTotalFlag = false;
			this.EmployeeReliefFlag = true;
        }
        /// <summary>
        /// Gets or sets the Description for this entity.
        /// May not be null.
        /// Maximum length is 50.
        /// </summary>
    
		[System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Description")]
		public virtual string Description { get; set; }
        /// <summary>
        /// Gets or sets the EmployerRebateFlag for this entity.
        /// May not be null.
        /// </summary>
    
		[AccessColumnSource("EmployerRebateFlag")]
		public virtual bool EmployerRebateFlag { get; set; }
        /// <summary>
        /// Gets or sets the EmployerTotalFlag for this entity.
        /// May not be null.
        /// </summary>
    
		[AccessColumnSource("EmployerTotalFlag")]
		public virtual bool EmployerTotalFlag { get; set; }
        /// <summary>
        /// Gets or sets the EmployeeRebateFlag for this entity.
        /// May not be null.
        /// </summary>
    
		[AccessColumnSource("EmployeeRebateFlag")]
		public virtual bool EmployeeRebateFlag { get; set; }
        /// <summary>
        /// Gets or sets the EmployeeTotalFlag for this entity.
        /// May not be null.
        /// </summary>
    
		[AccessColumnSource("EmployeeTotalFlag")]
		public virtual bool EmployeeTotalFlag { get; set; }
        /// <summary>
        /// Gets or sets the EmployeeReliefFlag for this entity.
        /// May not be null.
        /// </summary>
    
		[AccessColumnSource("EmployeeReliefFlag")]
		public virtual bool EmployeeReliefFlag { get; set; }    /// <summary>
        /// returns a copy this entity
        /// </summary>
        /// <returns>A copy of this entity</returns>
        public virtual object Clone()
        {
            // The copy gets a new identifier instead of this entity's UID, so Clone never carries
            // over the key or the concurrency token.
            return new PensionTypeEntity
            {
                Description = this.Description,
                                EmployerRebateFlag = this.EmployerRebateFlag,
                                EmployerTotalFlag = this.EmployerTotalFlag,
                                EmployeeRebateFlag = this.EmployeeRebateFlag,
                                EmployeeTotalFlag = this.EmployeeTotalFlag,
                                EmployeeReliefFlag = this.EmployeeReliefFlag            };
        }

        /// <summary>
        /// Returns a hashcode for this entity
        /// </summary>
        /// <returns>A hashcode for this entity</returns>
        public override int GetHashCode()
        {
            // Only the data fields feed the hash; UID and Parent are left out, so two rows with
            // equal fields hash the same.
            int hash = 37;
            Entity.Hash(ref hash, this.Description);
            Entity.Hash(ref hash, this.EmployerRebateFlag);
            Entity.Hash(ref hash, this.EmployerTotalFlag);
            Entity.Hash(ref hash, this.EmployeeRebateFlag);
            Entity.Hash(ref hash, this.EmployeeTotalFlag);
            Entity.Hash(ref hash, this.EmployeeReliefFlag);            return hash;
        }
    }
}
