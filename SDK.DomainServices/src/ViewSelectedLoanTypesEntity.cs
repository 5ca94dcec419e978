/*
 * Maps a row of view_selectedloantypes onto an entity with five column properties under a company
 * parent, and defines the key type that identifies it. The entity holds its key in a private field
 * behind UID, validates by checking that key before handing over to EntityValidator, and clones
 * and hashes only its column values.
 */
namespace SDK.DomainServices
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using SDK.CrossCutting;
	using SDK.DomainServices.Interfaces;

	[MetadataType(typeof(ViewSelectedLoanTypesEntityMetadata))]
	[AccessTableSource("view_selectedloantypes")]
	public class ViewSelectedLoanTypesEntity : IDomainEntity
    {
		public virtual IIdentifier UID 
		{ 
			get { return this.uid; }
			// The cast throws InvalidCastException for any other IIdentifier type. A null passes
			// the cast and leaves uid null, which Validate then reports.
			set { this.uid = (ViewSelectedLoanTypesIdentifier)value; }
		}
  
		public virtual IParentIdentifier Parent 
		{
			get { return this.parent; }
			set
			{
				if (this.uid == null)
				{
					this.uid = new ViewSelectedLoanTypesIdentifier();	
				}
			}
		}

		public virtual bool HasParent { get { return true; } }

		public virtual Type IdentityType { get { return typeof(ViewSelectedLoanTypesIdentifier); } }

		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

        public ViewSelectedLoanTypesEntity()
        {
            // Amount, NDR and CustomReportOrder start at 0, not null, while Description and
            // TransferP11D stay null.
            this.Amount = ((double?)(0));
            this.NDR = ((double?)(0));
            this.CustomReportOrder = ((short?)(0));
        }

		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Description")]
		public virtual string Description
		{
			get;
			set;
		}

		[AccessColumnSource("Amount")]
		public virtual double? Amount
		{
			get;
			set;
		}

		[AccessColumnSource("NDR")]
		public virtual double? NDR
		{
			get;
			set;
		}

		[AccessColumnSource("TransferP11D")]
		public virtual int? TransferP11D
		{
			get;
			set;
		}

		[AccessColumnSource("CustomReportOrder")]
		public virtual short? CustomReportOrder
		{
			get;
			set;
		}

        #region IValidatableEntity Members

		/// <summary>
		/// Runs lazily, so nothing is checked until the result is enumerated. Any UID error comes
		/// first, and EntityValidator's results follow in the order it yields them.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
			if (this.UID == null) 
			{
            	yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}

            foreach (ValidationResult r in EntityValidator.Validate<ViewSelectedLoanTypesEntity>(this, validationContext))
            {
                yield return r;
            }
        }

		private ViewSelectedLoanTypesIdentifier uid = new ViewSelectedLoanTypesIdentifier();
		private CompanyIdentifier parent = new CompanyIdentifier();

        #region ICloneable Members

        /// <summary>
        /// Copies only the column properties. The clone gets the fresh identifier from the field
        /// initialiser, so its UID equals this entity's only when this Reference is also 0.
        /// </summary>
        public virtual object Clone()
        {
            var clone = new ViewSelectedLoanTypesEntity () 
            {
                Description = this.Description,
                Amount = this.Amount,
                NDR = this.NDR,
                TransferP11D = this.TransferP11D,
                CustomReportOrder = this.CustomReportOrder
            };

            return clone;
        }

        #endregion

        /// <summary>
        /// Starts at 37 and folds each column value in through Entity.Hash, in this order. The key
        /// is left out, so rows with equal values but different Reference hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;
            Entity.Hash(ref hash, this.Description);
            Entity.Hash(ref hash, this.Amount);
            Entity.Hash(ref hash, this.NDR);
            Entity.Hash(ref hash, this.TransferP11D);
            Entity.Hash(ref hash, this.CustomReportOrder);

            return hash;
        }

        #endregion
	}

	public class ViewSelectedLoanTypesIdentifier : IParentIdentifier 
	{
		public string ProjectionType { get; set; }

		public int ConcurrencyToken { get; set; }

		[AccessColumnSource("Reference")]
		public int Reference { get; set; }

		public int AutoNumber { get { return -1; } set {} }

        #region ICloneable Members

        public virtual object Clone()
        {
            var clone = new ViewSelectedLoanTypesIdentifier () 
            {
				Reference = this.Reference
            };

            return clone;
        }

        #endregion

		#region Object overrides	

		public override int GetHashCode()
        {
            var hash = 37;
			Entity.Hash (ref hash, this.Reference);

			return hash;
        }

		private int Hash(object obj)
		{
			if (obj == null) { return 0; }

			return obj.GetHashCode();
		}

		/// <summary>
		/// Equality rests on Reference alone, matching GetHashCode, so identifiers that differ only
		/// in ProjectionType or ConcurrencyToken compare equal. A null or another type gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null) { return false; }

			var other = obj as ViewSelectedLoanTypesIdentifier;
			if (other == null) { return false; }

			if (this.Reference != other.Reference) { return false; }
			return true;
		}

		#endregion
	}

}
