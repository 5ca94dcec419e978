/*
 * Maps a row of sgtbl_AttachmentBands. The key is an AttachmentBandIdentifier made of
 * AttachReference, PayPeriod, EffectiveFrom and AttachEarningsTo. The entity itself holds four
 * values: Deduction, IsPercentage, MinimumDeduction and AttachEarningsFrom. Clone and GetHashCode
 * cover only those four, and Validate checks that a UID exists, then appends EntityValidator's
 * results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class AttachmentBandEntityMetadata
	{
		
	}

	[AccessTableSource("sgtbl_AttachmentBands")]
	[MetadataType(typeof(AttachmentBandEntityMetadata))]
	public class AttachmentBandEntity : IDomainEntity
	{ 
		#region Private member variables

		private AttachmentBandIdentifier uid = new AttachmentBandIdentifier();
		private CompanyIdentifier parent = new CompanyIdentifier();

		#endregion

		#region Public constructors

		public AttachmentBandEntity()
		{
			// The three nullable amounts start at 0 rather than null, and IsPercentage starts
			// false.
			this.Deduction = 0D;
			this.MinimumDeduction = 0D;
			this.AttachEarningsFrom = 0D;
		}

		#endregion

		#region Public overridden properties

		public virtual IIdentifier UID
		{
			get { return this.uid; }
			// The cast throws InvalidCastException for any other IIdentifier type, while null
			// leaves uid null for Validate to report.
			set { this.uid = (AttachmentBandIdentifier)value; }
		}

		public virtual IParentIdentifier Parent
		{
			get { return this.parent; }
			set
			{
				if (this.uid == null)
					this.uid = new AttachmentBandIdentifier();
			}
		}

		public virtual bool HasParent
		{
			get { return true; }
		}

		public virtual Type IdentityType
		{
			get { return typeof(AttachmentBandIdentifier); }
		}

		public virtual Type ParentIdentityType
		{
			get { return typeof(CompanyIdentifier); }
		}

		#endregion

		#region IEntity Members

		public virtual IEnumerable<IValidationResult> Validate(
			IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult(
					"This entity must have a UID.",
					"UID", this.UID, this.Parent);
			}


			foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
				yield return result;

		}

		#endregion

		#region Public properties

		[AccessColumnSource("Deduction")]
		public virtual double? Deduction
		{
			get;
			set;
		}

		[AccessColumnSource("IsPercentage")]
		public virtual bool IsPercentage
		{
			get;
			set;
		}

		[AccessColumnSource("MinimumDeduction")]
		public virtual double? MinimumDeduction
		{
			get;
			set;
		}

		/// <summary>
		/// AttachEarningsFrom is an ordinary column, while AttachEarningsTo belongs to the key. Two
		/// rows with equal AttachReference, PayPeriod, EffectiveFrom and AttachEarningsTo therefore
		/// share one identifier whatever their AttachEarningsFrom.
		/// </summary>
		[AccessColumnSource("AttachEarningsFrom")]
		public virtual double? AttachEarningsFrom
		{
			get;
			set;
		}

		#endregion

		public virtual object Clone()
		{
			return new AttachmentBandEntity
			{

				Deduction = this.Deduction,
				IsPercentage = this.IsPercentage,
				MinimumDeduction = this.MinimumDeduction,
				AttachEarningsFrom = this.AttachEarningsFrom,

			};
		}


		/// <summary>
		/// The hash changes whenever any of the four values changes, so an entity must not be
		/// modified while it is a key in a hash-based collection.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;

			Entity.Hash(ref hash, this.Deduction);
			Entity.Hash(ref hash, this.IsPercentage);
			Entity.Hash(ref hash, this.MinimumDeduction);
			Entity.Hash(ref hash, this.AttachEarningsFrom);

			return hash;
		}

	}
}
