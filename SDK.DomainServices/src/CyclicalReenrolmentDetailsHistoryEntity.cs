using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices
{
	[AccessTableSource( "sgtbl_CyclicalReenrolmentDetailsHistory" )]
	public partial class CyclicalReenrolmentDetailsHistoryEntity : IDomainEntity
	{
		/// <summary>
		/// Starts with an empty key so that UID is not null on a new entity.
		/// </summary>
		private CyclicalReenrolmentDetailsHistoryIdentifier uid = new CyclicalReenrolmentDetailsHistoryIdentifier();

		
		/// <summary>
		/// The period dates and CRDate are nullable, so a new record may have no period set yet.
		/// </summary>
		[AccessColumnSource( "CRPeriodStart" )] 
		public virtual Nullable<DateTime> CRPeriodStart { get; set; }

		[AccessColumnSource( "CRDate" )] 
		public virtual Nullable<DateTime> CRDate { get; set; }

		[AccessColumnSource( "CRSettingsConfirmed" )] 
		public virtual bool CRSettingsConfirmed { get; set; }

		[AccessColumnSource( "InfoPromptShown" )] 
		public virtual bool InfoPromptShown { get; set; }

		[AccessColumnSource( "ExcludeOptOutEmployeesFromCR" )] 
		public virtual bool ExcludeOptOutEmployeesFromCR { get; set; }

		/// <summary>
		/// Nullable, but the constructor sets it to 0, so it is null only when it is loaded or set
		/// that way.
		/// </summary>
		[AccessColumnSource( "ShowReenrolmentPrompt" )] 
		public virtual Nullable<Int16> ShowReenrolmentPrompt { get; set; }

		[AccessColumnSource( "CRPeriodEnd" )] 
		public virtual Nullable<DateTime> CRPeriodEnd { get; set; }

		/// <summary>
		/// The company key is fixed at construction and the Parent setter never replaces it.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();


		/// <summary>
		/// The flags already default to false; setting them here makes the starting row explicit,
		/// and ShowReenrolmentPrompt starts at 0 instead of null.
		/// </summary>
		public CyclicalReenrolmentDetailsHistoryEntity()
		{
			CRSettingsConfirmed = false;
			InfoPromptShown = false;
			ExcludeOptOutEmployeesFromCR = false;
			ShowReenrolmentPrompt = 0;
		}




		#region IDomainEntity Members ********************************************

		/// ******************************************************************
		public virtual IIdentifier UID
		{
			get { return uid; }
			set { uid = (CyclicalReenrolmentDetailsHistoryIdentifier)value; }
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
					uid = new CyclicalReenrolmentDetailsHistoryIdentifier();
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
			get { return typeof( CyclicalReenrolmentDetailsHistoryIdentifier ); }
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
			// No field checks here beyond the key; all field rules come from the attribute-based
			// validator.
			if( this.UID == null )
				yield return new ValidationResult( "This entity must have a UID.", "UID", this.UID, this.Parent );

	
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
			// Copies every column; the copy keeps its own new empty key, so ID and AnniversaryDate
			// are not carried over.
			var clone = new CyclicalReenrolmentDetailsHistoryEntity
			{
				CRPeriodStart=this.CRPeriodStart, 
				CRDate=this.CRDate, 
				CRSettingsConfirmed=this.CRSettingsConfirmed, 
				InfoPromptShown=this.InfoPromptShown, 
				ExcludeOptOutEmployeesFromCR=this.ExcludeOptOutEmployeesFromCR, 
				ShowReenrolmentPrompt=this.ShowReenrolmentPrompt, 
				CRPeriodEnd=this.CRPeriodEnd
			};

			return clone;
		}


		/// <summary>
		/// Serves as a hash function for an entity; this ensures that multiple instances
		/// of the entity can be cached without conflict.
		/// </summary>
		public override int GetHashCode()
		{
			// Every column goes into the hash, in declaration order; changing the order changes
			// the hash value.
			int hash = 37;

			Entity.Hash (ref hash, this.CRPeriodStart);
			Entity.Hash (ref hash, this.CRDate);
			Entity.Hash (ref hash, this.CRSettingsConfirmed);
			Entity.Hash (ref hash, this.InfoPromptShown);
			Entity.Hash (ref hash, this.ExcludeOptOutEmployeesFromCR);
			Entity.Hash (ref hash, this.ShowReenrolmentPrompt);
			Entity.Hash (ref hash, this.CRPeriodEnd);

			return hash;
		}
			

	}
}
