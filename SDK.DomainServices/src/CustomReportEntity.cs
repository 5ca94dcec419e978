using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices
{
	[AccessTableSource( "sgtbl_CustomReport" )]
	public partial class CustomReportEntity : IDomainEntity
	{
		/// <summary>
		/// Starts with an empty key so that UID is not null on a new entity.
		/// </summary>
		private CustomReportIdentifier uid = new CustomReportIdentifier();

		
		/// <summary>
		/// No upper limit, and an empty string is allowed; only null fails validation.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength=0, ErrorMessage="")]
		[AccessColumnSource( "Description" )] 
		public virtual string Description { get; set; }

		/// <summary>
		/// The company key is fixed at construction and the Parent setter never replaces it.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();


		/// <summary>
		/// The four child sections are created up front so they are never null after construction
		/// and can act as clone targets.
		/// </summary>
		public CustomReportEntity(  )
		{
			Payments = new CustomPaymentsEntity();
			Deductions = new CustomDeductionsEntity();
			Attachments = new CustomAttachmentsEntity();
			Loans = new CustomLoansEntity();
		}


		
		public virtual CustomPaymentsEntity Payments { get; set; } 
		public virtual CustomDeductionsEntity Deductions { get; set; } 
		public virtual CustomAttachmentsEntity Attachments { get; set; } 
		public virtual CustomLoansEntity Loans { get; set; } 


		#region IDomainEntity Members ********************************************

		/// ******************************************************************
		public virtual IIdentifier UID
		{
			get { return uid; }
			set { uid = (CustomReportIdentifier)value; }
		}

		/// ******************************************************************
		public virtual IParentIdentifier Parent
		{
			get { return parent; }

			// The value passed in is ignored; the setter only makes sure a key exists.
			set
			{
				if( uid == null )
					// The Identifier UID hasn't been created yet.
					uid = new CustomReportIdentifier();
			}
		}

		/// ******************************************************************
		public virtual bool HasParent
		{
			get { return true; }
		}

		/// ******************************************************************
		public virtual Type IdentityType
		{
			get { return typeof( CustomReportIdentifier ); }
		}

		/// ******************************************************************
		public virtual Type ParentIdentityType
		{
			get { return typeof( CompanyIdentifier ); }
		}


		/// ******************************************************************
		/// Ensures this entity can be persisted into the database in 
		/// a valid state.
		public virtual IEnumerable<IValidationResult> Validate( IEntityValidationContext validationContext )  
		{
			if( this.UID == null )
				yield return new ValidationResult( "This entity must have a UID.", "UID", this.UID, this.Parent );

			#region Description
			
 		  // Null is rejected, while an empty description is accepted.
 		  if( validationContext.ShouldValidate( "Description" ) )
				if( Description == null ) 
					 yield return new ValidationResult( "This field cannot be null.", "Description", this.UID, this.Parent ); 

			#endregion

	
			// Attribute-based checks run after the hand-written ones, so their results come last.
			foreach( ValidationResult result in EntityValidator.Validate( this, validationContext ) )
				yield return result;
		}

		#endregion

		/// <summary>
		/// Creates a new entity and its children as a clone of this entity
		/// and its children.
		/// </summary>
		/// <returns>An entity that is a clone of this entity and its children.</returns>
		/// <remarks>The clone will have a different PrimaryKey and Parent to the
		/// original entity.</remarks>
		public virtual object Clone()
		{
			// The constructor has already built fresh child sections; these are then filled from
			// this entity's children below.
			var clone = new CustomReportEntity{Description=this.Description};


			// Each child is copied into the clone's own new instance, so original and copy share
			// no child objects.
			clone.Payments = Entity.NestedClone<CustomPaymentsEntity>( clone.Payments, this.Payments, true ); 
			clone.Deductions = Entity.NestedClone<CustomDeductionsEntity>( clone.Deductions, this.Deductions, true ); 
			clone.Attachments = Entity.NestedClone<CustomAttachmentsEntity>( clone.Attachments, this.Attachments, true ); 
			clone.Loans = Entity.NestedClone<CustomLoansEntity>( clone.Loans, this.Loans, true ); 


			return clone;
		}


		/// <summary>
		/// Serves as a hash function for an entity; this ensures that multiple instances
		/// of the entity can be cached without conflict.
		/// </summary>
		public override int GetHashCode()
		{
			// Only Description is hashed; the child sections and the key are left out.
			int hash = 37;

			Entity.Hash (ref hash, this.Description);

			return hash;
		}
			

	}
}
