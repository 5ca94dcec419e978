namespace SDK.DomainServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using SDK.DomainServices.Interfaces;
    using SDK.CrossCutting;


    /// <summary>
    /// Metadata for the PVEExceptionEntity class.
    /// </summary>
    public class PVEExceptionEntityMetadata
    {
    }

    /// <summary>
	/// currently not yet used in SDK
    /// </summary>
		[AccessTableSource("sgtbl_PVEExceptions")]
	[MetadataType(typeof(PVEExceptionEntityMetadata))]
    public class PVEExceptionEntity : IDomainEntity
    {
        /// <summary>
        /// Gets or sets the unique identifier for this entity.
        /// </summary>
        public virtual IIdentifier UID
        {
            // Returns the private identifier field, which holds a new PVEExceptionIdentifier from
            // construction.
            get { return this.uid; }
            // The cast throws InvalidCastException for another identifier type; null clears the
            // UID.
            set { this.uid = (PVEExceptionIdentifier)value; }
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
                    this.uid = new PVEExceptionIdentifier();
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
            get { return typeof(PVEExceptionIdentifier); }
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

            // Each name field is checked only when the context requests it. Null passes and only
            // an empty string fails, since the columns accept null.
            if (validationContext.ShouldValidate("EmployeeTitle"))
            {
				if (this.EmployeeTitle != null && this.EmployeeTitle == string.Empty)
				{
					yield return new ValidationResult("This field cannot be empty.", "EmployeeTitle", this.UID, this.Parent);
				}
            }

            // This follows the same rule as EmployeeTitle: null is allowed, an empty string is
            // reported.
            if (validationContext.ShouldValidate("EmployeeForename"))
            {
				if (this.EmployeeForename != null && this.EmployeeForename == string.Empty)
				{
					yield return new ValidationResult("This field cannot be empty.", "EmployeeForename", this.UID, this.Parent);
				}
            }

            // This follows the same rule: null is allowed, an empty string is reported.
            if (validationContext.ShouldValidate("EmployeeSurname"))
            {
				if (this.EmployeeSurname != null && this.EmployeeSurname == string.Empty)
				{
					yield return new ValidationResult("This field cannot be empty.", "EmployeeSurname", this.UID, this.Parent);
				}
            }

            // This follows the same rule: null is allowed, an empty string is reported. There is
            // no format check on the value.
            if (validationContext.ShouldValidate("EmployeeNINumber"))
            {
				if (this.EmployeeNINumber != null && this.EmployeeNINumber == string.Empty)
				{
					yield return new ValidationResult("This field cannot be empty.", "EmployeeNINumber", this.UID, this.Parent);
				}
            }

            // Local empty-string results come first, then those from EntityValidator.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        private PVEExceptionIdentifier uid = new PVEExceptionIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Creates a new instance of the PVEExceptionEntity class.
        /// </summary>
        public PVEExceptionEntity()
        {
			// The three numeric fields start at zero rather than null.
			this.NoticeType = 0;
			this.IssueNumber = 0;
			this.ExceptionType = 0;
        }
        /// <summary>
        /// Gets or sets the NoticeType for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("NoticeType")]
		public virtual int? NoticeType { get; set; }
        /// <summary>
        /// Gets or sets the EmployeeTitle for this entity.
        /// May be null.
        /// Maximum length is -1.
        /// </summary>
    
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("EmployeeTitle")]
		public virtual string EmployeeTitle { get; set; }
        /// <summary>
        /// Gets or sets the EmployeeForename for this entity.
        /// May be null.
        /// Maximum length is -1.
        /// </summary>
    
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("EmployeeForename")]
		public virtual string EmployeeForename { get; set; }
        /// <summary>
        /// Gets or sets the EmployeeSurname for this entity.
        /// May be null.
        /// Maximum length is -1.
        /// </summary>
    
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("EmployeeSurname")]
		public virtual string EmployeeSurname { get; set; }
        /// <summary>
        /// Gets or sets the EmployeeNINumber for this entity.
        /// May be null.
        /// Maximum length is -1.
        /// </summary>
    
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("EmployeeNINumber")]
		public virtual string EmployeeNINumber { get; set; }
        /// <summary>
        /// Gets or sets the IssueNumber for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("IssueNumber")]
		public virtual int? IssueNumber { get; set; }
        /// <summary>
        /// Gets or sets the ExceptionType for this entity.
        /// May be null.
        /// </summary>
    
		[AccessColumnSource("ExceptionType")]
		public virtual int? ExceptionType { get; set; }    /// <summary>
        /// returns a copy this entity
        /// </summary>
        /// <returns>A copy of this entity</returns>
        public virtual object Clone()
        {
            // The copy gets a fresh identifier, so Instance is not carried over.
            return new PVEExceptionEntity
            {
                NoticeType = this.NoticeType,
                                EmployeeTitle = this.EmployeeTitle,
                                EmployeeForename = this.EmployeeForename,
                                EmployeeSurname = this.EmployeeSurname,
                                EmployeeNINumber = this.EmployeeNINumber,
                                IssueNumber = this.IssueNumber,
                                ExceptionType = this.ExceptionType            };
        }

        /// <summary>
        /// Returns a hashcode for this entity
        /// </summary>
        /// <returns>A hashcode for this entity</returns>
        public override int GetHashCode()
        {
            // The hash covers all seven data fields in a fixed order; reordering these calls
            // changes the value produced.
            int hash = 37;
            Entity.Hash(ref hash, this.NoticeType);
            Entity.Hash(ref hash, this.EmployeeTitle);
            Entity.Hash(ref hash, this.EmployeeForename);
            Entity.Hash(ref hash, this.EmployeeSurname);
            Entity.Hash(ref hash, this.EmployeeNINumber);
            Entity.Hash(ref hash, this.IssueNumber);
            Entity.Hash(ref hash, this.ExceptionType);            return hash;
        }
    }
}
