/*
 * Holds one row of a deduction history source as plain properties, each tied to a named column by
 * an attribute, with a company as its parent. The constructor fills the numeric columns with zero
 * and the status with "V". Clone and GetHashCode then work over the same column properties in the
 * same order, and neither of them reads the uid and parent fields. Validate first checks for a
 * missing UID and then hands the whole object to EntityValidator, passing its results through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	/// <summary/>
	public class ViewEmployeeDeductionHistoryEntityMetadata
	{
	}

	/// <summary/>
	[AccessTableSource("view_employeedeductionhistory")]
	[MetadataType(typeof(ViewEmployeeDeductionHistoryEntityMetadata))]
	public class ViewEmployeeDeductionHistoryEntity : IDomainEntity, ICloneable
    {
        /// <summary>
        /// Starts as an empty identifier, so UID stays non-null until null is assigned through the
        /// setter.
        /// </summary>
        private ViewEmployeeDeductionHistoryIdentifier uid = new ViewEmployeeDeductionHistoryIdentifier();

        /// <summary/>
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			// Null passes this cast, but any IIdentifier that is not a
			// ViewEmployeeDeductionHistoryIdentifier or a subclass of it throws
			// InvalidCastException.
			set { this.uid = (ViewEmployeeDeductionHistoryIdentifier)value; }
		}

		/// <summary>
		/// Created once per entity; Parent hands back this same CompanyIdentifier instance
		/// throughout.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary/>
		public virtual IParentIdentifier Parent
		{
			get { return this.parent; }
			set
			{
				// When uid has been set to null, assigning Parent puts back a new empty
				// identifier, so UID is non-null afterward.
				if (this.uid == null)
				{
					this.uid = new ViewEmployeeDeductionHistoryIdentifier();
				}
			}
		}

        /// <summary/>
		public virtual bool HasParent
		{
			get
			{
				return true;
			}
		}

		/// <summary/>
		public virtual Type IdentityType
		{
			get
			{
				// Matches the uid field's type, which is the only type the UID setter's cast
				// accepts apart from subclasses and null.
				return typeof(ViewEmployeeDeductionHistoryIdentifier);
			}
		}

		/// <summary/>
		public virtual Type ParentIdentityType
		{
			get
			{
				// Matches the type of the parent field that Parent returns.
				return typeof(CompanyIdentifier);
			}
		}

		#region Validation rules
		/// <summary/>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// Validation is lazy, so nothing here runs until the result is enumerated. A null UID
			// yields this error, and enumeration then still goes on to EntityValidator's results.
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, Parent);
			}

			foreach (var err in EntityValidator.Validate(this, validationContext))
			{
				yield return err;
			}
		}
		#endregion Validation rules



		/// <summary/> 
		public ViewEmployeeDeductionHistoryEntity()
		{
			// These assignments run before any object initializer, so an initializer such as the
			// one in Clone overwrites them. HistoryRef, DeductionDescription and the Boolean flags
			// are not set here and start as null or false.
			this.DeductionReference = 0;
			this.DeductionInstance = 0;
			this.DeductionStatus = "V";
			this.DeductionHrsNoCur = 0D;
			this.DeductionHrsNoHol = 0D;
			this.DeductionRateAmtCur = 0D;
			this.DeductionRateAmtHol = 0D;
			this.DeductionAmtCur = 0D;
			this.DeductionAmtHol = 0D;
			this.DeductionAmtTotal = 0D;
			this.DeductionValueTD = 0D;
		}

		/// <summary/>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("HistoryRef")]
		public virtual String HistoryRef { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionReference")]
		public virtual Int32? DeductionReference { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionInstance")]
		public virtual Int16 DeductionInstance { get; set; }

		/// <summary/>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("DeductionStatus")]
		public virtual String DeductionStatus { get; set; }

		/// <summary/>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("DeductionDescription")]
		public virtual String DeductionDescription { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionTaxFlag")]
		public virtual Boolean DeductionTaxFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionNICFlag")]
		public virtual Boolean DeductionNICFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionPensnFlag")]
		public virtual Boolean DeductionPensnFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionCCAEOFlag")]
		public virtual Boolean DeductionCCAEOFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionCTAEOFlag")]
		public virtual Boolean DeductionCTAEOFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionOtherAttachFlag")]
		public virtual Boolean DeductionOtherAttachFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionHrsNoCur")]
		public virtual Double? DeductionHrsNoCur { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionHrsNoHol")]
		public virtual Double? DeductionHrsNoHol { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionRateAmtCur")]
		public virtual Double? DeductionRateAmtCur { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionRateAmtHol")]
		public virtual Double? DeductionRateAmtHol { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionAmtCur")]
		public virtual Double? DeductionAmtCur { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionAmtHol")]
		public virtual Double? DeductionAmtHol { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionAmtTotal")]
		public virtual Double? DeductionAmtTotal { get; set; }

		/// <summary/>
		[AccessColumnSource("DeductionValueTD")]
		public virtual Double? DeductionValueTD { get; set; }
		
		/// <inheritdoc/>
        public virtual object Clone()
		{
			// Copies every column property, but the new object keeps the fresh uid and parent made
			// by its own field initialisers. These assignments run after the constructor, so a
			// null DeductionStatus here gives a null status in the copy, not "V".
			return new ViewEmployeeDeductionHistoryEntity()
			{
				HistoryRef = this.HistoryRef,
				DeductionReference = this.DeductionReference,
				DeductionInstance = this.DeductionInstance,
				DeductionStatus = this.DeductionStatus,
				DeductionDescription = this.DeductionDescription,
				DeductionTaxFlag = this.DeductionTaxFlag,
				DeductionNICFlag = this.DeductionNICFlag,
				DeductionPensnFlag = this.DeductionPensnFlag,
				DeductionCCAEOFlag = this.DeductionCCAEOFlag,
				DeductionCTAEOFlag = this.DeductionCTAEOFlag,
				DeductionOtherAttachFlag = this.DeductionOtherAttachFlag,
				DeductionHrsNoCur = this.DeductionHrsNoCur,
				DeductionHrsNoHol = this.DeductionHrsNoHol,
				DeductionRateAmtCur = this.DeductionRateAmtCur,
				DeductionRateAmtHol = this.DeductionRateAmtHol,
				DeductionAmtCur = this.DeductionAmtCur,
				DeductionAmtHol = this.DeductionAmtHol,
				DeductionAmtTotal = this.DeductionAmtTotal,
				DeductionValueTD = this.DeductionValueTD,
			};
		}

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			// Starting from 37, each column property is passed in turn to Entity.Hash, which
			// updates the running value through ref; UID and Parent take no part. All of these
			// properties are settable, so changing one after the entity is placed in a hash-based
			// collection changes this value under it.
			int hash = 37;
			Entity.Hash(ref hash, this.HistoryRef);
			Entity.Hash(ref hash, this.DeductionReference);
			Entity.Hash(ref hash, this.DeductionInstance);
			Entity.Hash(ref hash, this.DeductionStatus);
			Entity.Hash(ref hash, this.DeductionDescription);
			Entity.Hash(ref hash, this.DeductionTaxFlag);
			Entity.Hash(ref hash, this.DeductionNICFlag);
			Entity.Hash(ref hash, this.DeductionPensnFlag);
			Entity.Hash(ref hash, this.DeductionCCAEOFlag);
			Entity.Hash(ref hash, this.DeductionCTAEOFlag);
			Entity.Hash(ref hash, this.DeductionOtherAttachFlag);
			Entity.Hash(ref hash, this.DeductionHrsNoCur);
			Entity.Hash(ref hash, this.DeductionHrsNoHol);
			Entity.Hash(ref hash, this.DeductionRateAmtCur);
			Entity.Hash(ref hash, this.DeductionRateAmtHol);
			Entity.Hash(ref hash, this.DeductionAmtCur);
			Entity.Hash(ref hash, this.DeductionAmtHol);
			Entity.Hash(ref hash, this.DeductionAmtTotal);
			Entity.Hash(ref hash, this.DeductionValueTD);
			return hash;
		}
	}
}
