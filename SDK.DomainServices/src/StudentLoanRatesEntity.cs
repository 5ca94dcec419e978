namespace SDK.DomainServices
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using CrossCutting;
	using Interfaces;
	using LinqSpecs;

	/// <summary>
	/// This object represents the properties and methods of a StudentLoanRates.
	///</summary>
	[AccessTableSource("sgtbl_StudentLoanRates")]
	[MetadataType(typeof(StudentLoanRatesEntityMetadata))]
	public partial class StudentLoanRatesEntity : IDomainEntity
	{
		///<summary>
		///The unique identifier of the StudentLoanRates.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual IIdentifier UID
		{
			// Returns the identifier field directly, so callers mutate the same instance.
			get
			{
				return this.uid;
			}
			set
			{
				// Throws InvalidCastException for a non-StudentLoanRatesIdentifier value. A null
				// is accepted and flagged later by Validate.
				this.uid = (StudentLoanRatesIdentifier)value;
			}
		}

		///<summary>
		///The parent object of this StudentLoanRatesEntity.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual IParentIdentifier Parent
		{
			get
			{
				return parent;
			}
			// Acts only when uid is null. The parent CompanyIdentifier made at construction is
			// kept.
			set
			{
				if (uid == null)
				{
					uid = new StudentLoanRatesIdentifier();
				}
			}
		}

		///<summary>
		///Returns <b>true</b> if this StudentLoanRates object has a parent, otherwise <b>false</b>.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual bool HasParent
		{
			get
			{
				// Always true. Every rate row belongs to a company, matching ParentIdentityType.
				return true;
			}
		}

		/// <summary>
		/// Returns the <see cref="System.Type" /> of the identity type for the <see cref="StudentLoanRatesEntity" /> entity.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual Type IdentityType
		{
			get
			{
				return typeof(StudentLoanRatesIdentifier);
			}
		}

		/// <summary>
		/// Returns the <see cref="System.Type" /> of the identity type for the <see cref="CompanyEntity" /> entity.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}

		#region Validation Methods

		///<summary>
		/// Validates the StudentLoanRatesEntity and returns a <see cref="System.Collections.Generic.IEnumerable{ValidationResult}" /> which contains the results of the validation.
		///</summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// Enumeration is deferred. The UID check comes first, then any attribute-based results
			// from EntityValidator.
			if (UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			}
			foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
			{
				yield return validationResult;
			}
		}

		#endregion
	}

	public partial class StudentLoanRatesEntity
	{
		private StudentLoanRatesIdentifier uid = new StudentLoanRatesIdentifier();
		private CompanyIdentifier parent = new CompanyIdentifier();

		///<summary>
		///Instantiate a StudentLoanRates instance.
		///</summary>
		public StudentLoanRatesEntity()
		{
			// Plan type, threshold and rate start at zero rather than null. EndOfTaxYear and
			// ValidFrom remain null.
			SLRPlanType = 0;
			SLRThreshold = 0.0d;
			SLRRate = 0.0d;
		}

		///<summary>
		///The EndOfTaxYear of the StudentLoanRates.
		///</summary>
		[AccessColumnSource("EndOfTaxYear")]
		public virtual DateTime? EndOfTaxYear { get; set; }

		///<summary>
		///The ValidFrom of the StudentLoanRates.
		///</summary>
		[AccessColumnSource("ValidFrom")]
		public virtual DateTime? ValidFrom { get; set; }

		///<summary>
		///The SLRPlanType of the StudentLoanRates.
		///</summary>
		[AccessColumnSource("SLRPlanType")]
		public virtual Int32? SLRPlanType { get; set; }

		///<summary>
		///The SLRThreshold of the StudentLoanRates.
		///</summary>
		[AccessColumnSource("SLRThreshold")]
		public virtual Double? SLRThreshold { get; set; }

		///<summary>
		///The SLRRate of the StudentLoanRates.
		///</summary>
		[AccessColumnSource("SLRRate")]
		public virtual Double? SLRRate { get; set; }
	}

	public partial class StudentLoanRatesEntity : ICloneable
	{
		///<summary>
		///Returns a clone of this object.
		///</summary>
		public virtual object Clone()
		{
			// The five data fields are copied as values. The identifier is not copied, so the
			// clone keeps a fresh one with its default Reference.
			var clone = new StudentLoanRatesEntity
			{
				EndOfTaxYear = EndOfTaxYear,
				ValidFrom = ValidFrom,
				SLRPlanType = SLRPlanType,
				SLRThreshold = SLRThreshold,
				SLRRate = SLRRate,
			};
			return clone;
		}
	}

	public partial class StudentLoanRatesEntity
	{
		///<summary>
		///Serves as a hash function for a particular type.
		///</summary>
		public override int GetHashCode()
		{
			// Starts at 37 and folds the data fields in a fixed order. The identifier is excluded
			// from the hash.
			int hash = 37;
			Entity.Hash(ref hash, EndOfTaxYear);
			Entity.Hash(ref hash, ValidFrom);
			Entity.Hash(ref hash, SLRPlanType);
			Entity.Hash(ref hash, SLRThreshold);
			Entity.Hash(ref hash, SLRRate);
			return hash;
		}
	}
}
