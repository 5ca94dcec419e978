using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	/// <summary>
	/// The metadata type associated with <see cref="ViewP32PaymentsEntity" />.
	/// </summary>
	/// <remarks>
	/// This template content is designed for use in Entity.Metadata.cs style files where
	/// the necessary related assembly attributes are preceded with <c>#if MetaData</c>.
	/// The usage conditions need to reference the original file so that the
	/// <see cref="MetadataType" /> attribute can point to the correct metadata type.
	/// </remarks>
	public class ViewP32PaymentsEntityMetadata
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ViewP32PaymentsEntityMetadata" /> class.
		/// </summary>

		public ViewP32PaymentsEntityMetadata()
		{
		}
	}

	/// <summary>
	/// Entity ViewP32PaymentsEntity.
	/// </summary>
	/// <remarks>
	/// This template content is designed for use in the Entity.cs style files.
	/// The content assumes the existence of a corresponding metadata type where
	/// the use of the metadata is usually conditioned with the compiler directive <c>#if MetaData</c>.
	/// </remarks>
	[AccessTableSource("view_p32payments")]
	[MetadataType(typeof(ViewP32PaymentsEntityMetadata))]
	public class ViewP32PaymentsEntity : IDomainEntity
	{
		#region Entity Construction and Property definition

		/// <summary>
		/// The instance field for the flyweight identifier.
		/// </summary>
		private ViewP32PaymentsIdentifier uid = new ViewP32PaymentsIdentifier();

		/// <summary>
		/// The parent is always a fresh CompanyIdentifier, so Parent never returns null.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();

		/// <summary>
		/// Initializes a new instance of the <see cref="ViewP32PaymentsEntity" /> class.
		/// </summary>
		public ViewP32PaymentsEntity()
		{
			// The period and amount columns start at zero; PostingDate, TaxYear and the bank
			// account strings start as null.
			TaxPeriodFrom = 0;
			TaxPeriodTo = 0;
			NIDue = 0d;
			NIPaid = 0d;
			TaxDue = 0d;
			TaxPaid = 0d;
		}

		/// <summary>
		/// Gets the unique identity that defines this instance.
		/// </summary>
		/// <remarks>
		/// Returns <see langword="null" /> if identity is undefined.
		/// </remarks>
		public virtual IIdentifier UID
		{
			get
			{
				return uid;
			}
			set
			{
				// Throws InvalidCastException for an identifier of another type; null passes the
				// cast.
				uid = (ViewP32PaymentsIdentifier)value;
			}
		}

		
		/// <summary>
		/// Get the parent identifier if it has one.
		/// </summary>
		/// <remarks>
		/// Gets returns <see langword="null"/> only if the derived entity has no parent.
		/// Where the parent identifier is known but the entity has no parent, this setter
		/// has no effect.
		/// </remarks>
		public virtual IParentIdentifier Parent
		{
			get
			{
				return parent;
			}
			// The incoming value is ignored; only a missing UID is recreated.
			set
			{
				if (uid == null)
				{
					uid = new ViewP32PaymentsIdentifier();
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the derived entity has a parent identifier not.
		/// </summary>
		public virtual bool HasParent
		{
			get
			{
                return true;
			}
		}

		/// <summary>
		/// Gets the value indicating the run-time type of the UID property.
		/// </summary>
		public virtual System.Type IdentityType
		{
			get
			{
				return typeof(ViewP32PaymentsIdentifier);
			}
		}

		/// <summary>
		/// Gets the value indicating the run-time type of the Parent property.
		/// </summary>
		public virtual System.Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}


		[AccessColumnSource("PostingDate")]
		public virtual System.Nullable<DateTime> PostingDate { get; set; }
		[AccessColumnSource("TaxPeriodFrom")]
		public virtual System.Nullable<short> TaxPeriodFrom { get; set; }
		[AccessColumnSource("TaxPeriodTo")]
		public virtual System.Nullable<short> TaxPeriodTo { get; set; }
		 /// <summary>
		 /// MinimumLength 1 makes an empty TaxYear fail validation.
		 /// </summary>
		 [StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("TaxYear")]
		public virtual string TaxYear { get; set; }
		[AccessColumnSource("NIDue")]
		public virtual System.Nullable<double> NIDue { get; set; }
		[AccessColumnSource("NIPaid")]
		public virtual System.Nullable<double> NIPaid { get; set; }
		[AccessColumnSource("TaxDue")]
		public virtual System.Nullable<double> TaxDue { get; set; }
		[AccessColumnSource("TaxPaid")]
		public virtual System.Nullable<double> TaxPaid { get; set; }
		/// <summary>
		/// The four bank account strings are copied and hashed like the other columns and have no
		/// length rules of their own.
		/// </summary>
		[AccessColumnSource("IRBankAccOfficeName")]
		public virtual string IRBankAccOfficeName { get; set; }
		[AccessColumnSource("IRBankAccSortCode")]
		public virtual string IRBankAccSortCode { get; set; }
		[AccessColumnSource("IRBankAccNumber")]
		public virtual string IRBankAccNumber { get; set; }
		[AccessColumnSource("IRBankAccName")]
		public virtual string IRBankAccName { get; set; }

		/// <summary>
		/// Validates all properties of this instance against predefined constraints and business rules
		/// and returns the results.
		/// </summary>
		/// <param name="validationContext">
		/// Provides additional context that should be utilized by the validation logic.
		/// </param>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// A null UID is reported before the attribute checks, including the TaxYear length
			// rule.
			if (UID == null)
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			foreach (var validationResult in EntityValidator.Validate(this, validationContext))
				yield return validationResult;
		}

		/// <summary>
		/// Returns a clone of this instance.
		/// </summary>
		/// <remarks>The clone operation returns a shallow copy of this instance.</remarks>
		public virtual object Clone()
		{
			// UID and Parent are not copied; the clone receives fresh identifiers.
			ViewP32PaymentsEntity clone = new ViewP32PaymentsEntity();


			// Strings are copied by reference, which is harmless because strings are immutable.
			clone.PostingDate = this.PostingDate;
			clone.TaxPeriodFrom = this.TaxPeriodFrom;
			clone.TaxPeriodTo = this.TaxPeriodTo;
			clone.TaxYear = this.TaxYear;
			clone.NIDue = this.NIDue;
			clone.NIPaid = this.NIPaid;
			clone.TaxDue = this.TaxDue;
			clone.TaxPaid = this.TaxPaid;
			clone.IRBankAccOfficeName = this.IRBankAccOfficeName;
			clone.IRBankAccSortCode = this.IRBankAccSortCode;
			clone.IRBankAccNumber = this.IRBankAccNumber;
			clone.IRBankAccName = this.IRBankAccName;

			return clone;
		}

		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode()
		{
			// only non-null properties are included using the double-hashing approach.
			// this prevents points with Nan or Null from colliding on the same hash code.
			int hash = 37;
			

			// The call order determines the hash; strings and nullable values go through the same
			// Entity.Hash helper.
			Entity.Hash(ref hash, this.PostingDate);
			Entity.Hash(ref hash, this.TaxPeriodFrom);
			Entity.Hash(ref hash, this.TaxPeriodTo);
			Entity.Hash(ref hash, this.TaxYear);
			Entity.Hash(ref hash, this.NIDue);
			Entity.Hash(ref hash, this.NIPaid);
			Entity.Hash(ref hash, this.TaxDue);
			Entity.Hash(ref hash, this.TaxPaid);
			Entity.Hash(ref hash, this.IRBankAccOfficeName);
			Entity.Hash(ref hash, this.IRBankAccSortCode);
			Entity.Hash(ref hash, this.IRBankAccNumber);
			Entity.Hash(ref hash, this.IRBankAccName);

			return hash;
		}
		
		#endregion
	}
}
