using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices
{
	[AccessTableSource( "sgtbl_CostCentre" )]
	public partial class CostCentreEntity : IDomainEntity
	{
		/// <summary>
		/// Starts with an empty key so that UID is not null before the entity is loaded or saved.
		/// </summary>
		private CostCentreIdentifier uid = new CostCentreIdentifier();

		
		/// <summary>
		/// A maximum length of -1 sets no upper limit; a minimum of 0 lets an empty string through.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength=0, ErrorMessage="")]
		[AccessColumnSource( "CCReference" )] 
		public virtual string ShortReference { get; set; }

		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength=0, ErrorMessage="")]
		[AccessColumnSource( "CCName" )] 
		public virtual string Name { get; set; }

		/// <summary>
		/// The company key is fixed at construction and the Parent setter never replaces it.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();



		#region IDomainEntity Members ********************************************

		/// ******************************************************************
		public virtual IIdentifier UID
		{
			get { return uid; }
			set { uid = (CostCentreIdentifier)value; }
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
					uid = new CostCentreIdentifier();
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
			get { return typeof( CostCentreIdentifier ); }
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

			#region ShortReference
 		  // Null is rejected here, but an empty string is still accepted.
 		  if( validationContext.ShouldValidate( "ShortReference" ) )
				if( ShortReference == null ) 
					 yield return new ValidationResult( "This field cannot be null.", "ShortReference", this.UID, this.Parent ); 
					 
			#endregion

	
			#region Name
 		  if( validationContext.ShouldValidate( "Name" ) )
				if( Name == null ) 
					 yield return new ValidationResult( "This field cannot be null.", "Name", this.UID, this.Parent ); 
					 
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
			// Only the data fields are copied; the copy keeps its own new empty key and company
			// parent.
			var clone = new CostCentreEntity{ShortReference=this.ShortReference, Name=this.Name};

			return clone;
		}


		/// <summary>
		/// Serves as a hash function for an entity; this ensures that multiple instances
		/// of the entity can be cached without conflict.
		/// </summary>
		public override int GetHashCode()
		{
			// Built from data fields only, not from the key, so two rows with equal names hash
			// alike.
			int hash = 37;

			Entity.Hash (ref hash, this.ShortReference);
			Entity.Hash (ref hash, this.Name);

			return hash;
		}
			

	}
}
