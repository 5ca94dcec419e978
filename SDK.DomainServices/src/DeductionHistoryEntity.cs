/*
 * Maps one row of sgtbl_DeductionHistory onto typed properties, each column named by
 * AccessColumnSource, while the row's key lives in a DeductionHistoryIdentifier and its owning
 * update record in an UpdateHistoryIdentifier. The two are linked through HistoryRef: setting
 * Parent writes into the identifier, and reading Parent copies it back. Validate yields its own
 * field checks first and then whatever EntityValidator reports. Clone and GetHashCode work over
 * the data fields only, never the identifier.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices
{
	[AccessTableSource( "sgtbl_DeductionHistory" )]
	public partial class DeductionHistoryEntity : IDomainEntity
	{
		/// <summary>
		/// Created eagerly so Parent can read and write HistoryRef before any UID is assigned; if
		/// UID is later set to null, Validate reports it.
		/// </summary>
		private DeductionHistoryIdentifier uid = new DeductionHistoryIdentifier();

		
		[AccessColumnSource( "Reference" )] 
		public virtual int Reference { get; set; }

		[AccessColumnSource( "ProcessDate" )] 
		public virtual DateTime ProcessDate { get; set; }

		/// <summary>
		/// MinimumLength 1 matches Validate, which rejects both null and an empty string for
		/// Status.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource( "Status" )] 
		public virtual string Status { get; set; }

		/// <summary>
		/// The 30-character limit is also enforced by hand in Validate, so change both together.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(30, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource( "Description" )] 
		public virtual string Description { get; set; }

		/// <summary>
		/// Property names differ from their columns; the attribute, not the property name, fixes
		/// the column, e.g. InGrossForTax reads TaxFlag.
		/// </summary>
		[AccessColumnSource( "TaxFlag" )] 
		public virtual bool InGrossForTax { get; set; }

		[AccessColumnSource( "NICFlag" )] 
		public virtual bool InGrossForNIC { get; set; }

		[AccessColumnSource( "PensnFlag" )] 
		public virtual bool InGrossForPension { get; set; }

		[AccessColumnSource( "CCAEOFlag" )] 
		public virtual bool InGrossForCCAEO { get; set; }

		[AccessColumnSource( "CTAEOFlag" )] 
		public virtual bool InGrossForCTAEO { get; set; }

		[AccessColumnSource( "OtherAttachFlag" )] 
		public virtual bool InGrossForOtherAttachments { get; set; }

		[AccessColumnSource( "HrsNoCur" )] 
		public virtual Nullable<double> CurrentHoursOrNumber { get; set; }

		[AccessColumnSource( "HrsNoHol" )] 
		public virtual Nullable<double> HrsNoHol { get; set; }

		[AccessColumnSource( "RateAmtCur" )] 
		public virtual Nullable<double> CurrentRateOrAmount { get; set; }

		[AccessColumnSource( "RateAmtHol" )] 
		public virtual Nullable<double> RateAmtHol { get; set; }

		[AccessColumnSource( "AmtCur" )] 
		public virtual Nullable<double> AmtCur { get; set; }

		[AccessColumnSource( "AmtHol" )] 
		public virtual Nullable<double> AmtHol { get; set; }

		[AccessColumnSource( "AmtTotal" )] 
		public virtual Nullable<double> AmtTotal { get; set; }

		[AccessColumnSource( "ValueTD" )] 
		public virtual Nullable<double> TotalToDate { get; set; }

		[AccessColumnSource( "SalarySacrifice" )] 
		public virtual bool SalarySacrifice { get; set; }

		[AccessColumnSource( "ChildcareVoucher" )] 
		public virtual bool ChildcareVoucher { get; set; }

		/// <summary>
		/// One parent instance is reused for the entity's life; the Parent getter overwrites its
		/// HistoryReference on each read.
		/// </summary>
		private UpdateHistoryIdentifier parent = new UpdateHistoryIdentifier();


		/// <summary>
		/// New entities start with Status "V", every InGrossFor flag true and every nullable amount
		/// at 0 rather than null; ProcessDate is left at DateTime's default.
		/// </summary>
		public DeductionHistoryEntity()
		{
			Reference = 0;
			Status = "V";
			InGrossForTax = true;
			InGrossForNIC = true;
			InGrossForPension = true;
			InGrossForCCAEO = true;
			InGrossForCTAEO = true;
			InGrossForOtherAttachments = true;
			CurrentHoursOrNumber = 0;
			HrsNoHol = 0;
			CurrentRateOrAmount = 0;
			RateAmtHol = 0;
			AmtCur = 0;
			AmtHol = 0;
			AmtTotal = 0;
			TotalToDate = 0;
			SalarySacrifice = false;
			ChildcareVoucher = false;
		}




		#region IDomainEntity Members ********************************************

		/// ******************************************************************
		public virtual IIdentifier UID
		{
			get { return uid; }
			// The cast throws InvalidCastException for any other identifier type; null passes the
			// cast and is stored.
			set { uid = (DeductionHistoryIdentifier)value; }
		}

		/// ******************************************************************
		public virtual IParentIdentifier Parent
		{
			get
			{
				// Copying on every read keeps the returned parent in step with uid.HistoryRef even
				// after UID is replaced; with a null uid the last copied value stays.
				if( uid != null )
					parent.HistoryReference = uid.HistoryRef;
				return parent;
			}

			set
			{
				if( uid == null )
					// The Identifier UID hasn't been created yet.
					uid = new DeductionHistoryIdentifier();
				// A null parent clears HistoryRef; a non-null value of another type becomes null
				// through as, and reading HistoryReference then throws NullReferenceException.
				uid.HistoryRef = value == null ? null : ( value as UpdateHistoryIdentifier ).HistoryReference;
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
			get { return typeof( DeductionHistoryIdentifier ); }
		}

		/// ******************************************************************
		public virtual Type ParentIdentityType
		{
			get { return typeof( UpdateHistoryIdentifier ); }
		}


		/// ******************************************************************
		/// Ensures this entity can be persisted into the database in 
		/// a valid state.
		public virtual IEnumerable<IValidationResult> Validate( IEntityValidationContext validationContext )  
		{
			// Checks run lazily as the caller enumerates; passing Parent here goes through its
			// getter, which copes with a null uid.
			if( this.UID == null )
				yield return new ValidationResult( "This entity must have a UID.", "UID", this.UID, this.Parent );

			#region Status
 		  // Null and empty are reported as separate results, each only when the context asks for
 		  // Status.
 		  if( validationContext.ShouldValidate( "Status" ) )
				if( Status == null ) 
					 yield return new ValidationResult( "This field cannot be null.", "Status", this.UID, this.Parent ); 

 		  if( validationContext.ShouldValidate( "Status" ) )
				if( Status != null && Status == string.Empty) 
					 yield return new ValidationResult( "This field cannot be empty.", "Status", this.UID, this.Parent ); 
					 
			#endregion

	
			#region Description
			
 		  // Description may be null; only an empty string or more than 30 characters fails, e.g. a
 		  // 31-character value yields the maximum-length message with 30.
 		  if( validationContext.ShouldValidate( "Description" ) )
				if( Description != null && Description == string.Empty) 
					 yield return new ValidationResult( "This field cannot be empty.", "Description", this.UID, this.Parent ); 
					 
 		  if( validationContext.ShouldValidate( "Description" ) && !string.IsNullOrEmpty( Description ) && Description.Length > 30)
				yield return new ValidationResult( string.Format( "This field has a maximum length of {0}.", 30), "Description", this.UID, this.Parent ); 
			#endregion

	
			// The field checks above come first; the shared validator's results follow in the
			// order it yields them.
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
			// Only data fields are copied; the clone keeps the fresh identifier and parent made by
			// its own field initializers, so its HistoryRef, Instance and DeductionReference are
			// defaults.
			var clone = new DeductionHistoryEntity
			{
				Reference=this.Reference, 
				ProcessDate=this.ProcessDate, 
				Status=this.Status, 
				Description=this.Description, 
				InGrossForTax=this.InGrossForTax, 
				InGrossForNIC=this.InGrossForNIC, 
				InGrossForPension=this.InGrossForPension, 
				InGrossForCCAEO=this.InGrossForCCAEO, 
				InGrossForCTAEO=this.InGrossForCTAEO, 
				InGrossForOtherAttachments=this.InGrossForOtherAttachments, 
				CurrentHoursOrNumber=this.CurrentHoursOrNumber, 
				HrsNoHol=this.HrsNoHol, 
				CurrentRateOrAmount=this.CurrentRateOrAmount, 
				RateAmtHol=this.RateAmtHol, 
				AmtCur=this.AmtCur, 
				AmtHol=this.AmtHol, 
				AmtTotal=this.AmtTotal, 
				TotalToDate=this.TotalToDate, 
				SalarySacrifice=this.SalarySacrifice, 
				ChildcareVoucher=this.ChildcareVoucher
			};

			return clone;
		}


		/// <summary>
		/// Serves as a hash function for an entity; this ensures that multiple instances
		/// of the entity can be cached without conflict.
		/// </summary>
		public override int GetHashCode()
		{
			// Seeded with 37 and folded through Entity.Hash in a fixed order, so reordering these
			// lines changes every hash; identifier fields take no part, and changing any field
			// after the entity enters a hashed collection changes its hash.
			int hash = 37;

			Entity.Hash (ref hash, this.Reference);
			Entity.Hash (ref hash, this.ProcessDate);
			Entity.Hash (ref hash, this.Status);
			Entity.Hash (ref hash, this.Description);
			Entity.Hash (ref hash, this.InGrossForTax);
			Entity.Hash (ref hash, this.InGrossForNIC);
			Entity.Hash (ref hash, this.InGrossForPension);
			Entity.Hash (ref hash, this.InGrossForCCAEO);
			Entity.Hash (ref hash, this.InGrossForCTAEO);
			Entity.Hash (ref hash, this.InGrossForOtherAttachments);
			Entity.Hash (ref hash, this.CurrentHoursOrNumber);
			Entity.Hash (ref hash, this.HrsNoHol);
			Entity.Hash (ref hash, this.CurrentRateOrAmount);
			Entity.Hash (ref hash, this.RateAmtHol);
			Entity.Hash (ref hash, this.AmtCur);
			Entity.Hash (ref hash, this.AmtHol);
			Entity.Hash (ref hash, this.AmtTotal);
			Entity.Hash (ref hash, this.TotalToDate);
			Entity.Hash (ref hash, this.SalarySacrifice);
			Entity.Hash (ref hash, this.ChildcareVoucher);

			return hash;
		}
			

	}
}
