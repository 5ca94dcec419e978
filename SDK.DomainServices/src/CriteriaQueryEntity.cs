using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices
{
	[AccessTableSource( "sgtbl_CriteriaQuery" )]
	public partial class CriteriaQueryEntity : IDomainEntity
	{
		/// <summary>
		/// Starts with an empty key so that UID is not null on a new entity.
		/// </summary>
		private CriteriaQueryIdentifier uid = new CriteriaQueryIdentifier();

		
		/// <summary>
		/// A minimum length of 1 with no maximum; the same rule applies to Description and Query.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource( "Name" )] 
		public virtual string Name { get; set; }

		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource( "Description" )] 
		public virtual string Description { get; set; }

		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource( "Query" )] 
		public virtual string Query { get; set; }

		/// <summary>
		/// The company key is fixed at construction and the Parent setter never replaces it.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();



		#region IDomainEntity Members ********************************************

		/// ******************************************************************
		public virtual IIdentifier UID
		{
			get { return uid; }
			set { uid = (CriteriaQueryIdentifier)value; }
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
					uid = new CriteriaQueryIdentifier();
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
			get { return typeof( CriteriaQueryIdentifier ); }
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

			#region Name
			
 		  // Null passes this check and only the empty string fails, so all three text fields are
 		  // optional but may not be blank.
 		  if( validationContext.ShouldValidate( "Name" ) )
				if( Name != null && Name == string.Empty) 
					 yield return new ValidationResult( "This field cannot be empty.", "Name", this.UID, this.Parent ); 

			#endregion

	
			#region Description
			
 		  if( validationContext.ShouldValidate( "Description" ) )
				if( Description != null && Description == string.Empty) 
					 yield return new ValidationResult( "This field cannot be empty.", "Description", this.UID, this.Parent ); 

			#endregion

	
			#region Query
			
 		  if( validationContext.ShouldValidate( "Query" ) )
				if( Query != null && Query == string.Empty) 
					 yield return new ValidationResult( "This field cannot be empty.", "Query", this.UID, this.Parent ); 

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
			// Copies the text fields only; the copy gets a new empty key and company parent.
			var clone = new CriteriaQueryEntity{Name=this.Name, Description=this.Description, Query=this.Query};

			return clone;
		}


		/// <summary>
		/// Serves as a hash function for an entity; this ensures that multiple instances
		/// of the entity can be cached without conflict.
		/// </summary>
		public override int GetHashCode()
		{
			// Built from the three text fields; the key is left out.
			int hash = 37;

			Entity.Hash (ref hash, this.Name);
			Entity.Hash (ref hash, this.Description);
			Entity.Hash (ref hash, this.Query);

			return hash;
		}
			

	}
}
