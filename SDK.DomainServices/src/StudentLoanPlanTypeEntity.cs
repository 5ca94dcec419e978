namespace SDK.DomainServices
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using CrossCutting;
	using Interfaces;
	using LinqSpecs;

	/// <summary>
	/// This object represents the properties and methods of a StudentLoanPlanTypeEntity.
	///</summary>
	[AccessTableSource("sgtbl_StudentLoanPlanType")]
	[MetadataType(typeof(StudentLoanPlanTypeEntityMetadata))]
	public partial class StudentLoanPlanTypeEntity : IDomainEntity
	{
		///<summary>
		///The unique identifier of the StudentLoanPlanType.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual IIdentifier UID
		{
			// Returns the stored identifier itself, not a copy.
			get
			{
				return this.uid;
			}
			set
			{
				// The cast throws InvalidCastException unless the value is a
				// StudentLoanPlanTypeIdentifier. A null is stored and then reported by Validate.
				this.uid = (StudentLoanPlanTypeIdentifier)value;
			}
		}

		///<summary>
		///The parent object of this StudentLoanPlanTypeEntity.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual IParentIdentifier Parent
		{
			get
			{
				return parent;
			}
			// Only replaces a null uid. The CompanyIdentifier held in parent stays as created.
			set
			{
				if (uid == null)
				{
					uid = new StudentLoanPlanTypeIdentifier();
				}
			}
		}

		///<summary>
		///Returns <b>true</b> if this StudentLoanPlanType object has a parent, otherwise <b>false</b>.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual bool HasParent
		{
			get
			{
				// Always true. A plan type is always tied to a company, as ParentIdentityType
				// states.
				return true;
			}
		}

		/// <summary>
		/// Returns the <see cref="System.Type" /> of the identity type for the <see cref="StudentLoanPlanTypeEntity" /> entity.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual Type IdentityType
		{
			get
			{
				return typeof(StudentLoanPlanTypeIdentifier);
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
		/// Validates the StudentLoanPlanTypeEntity and returns a <see cref="System.Collections.Generic.IEnumerable{ValidationResult}" /> which contains the results of the validation.
		///</summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// This is a lazy iterator. A missing UID is yielded first, and the attribute-based
			// rules still follow in the same enumeration.
			if (UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			}
			// Property rules come from EntityValidator. The metadata class adds none here.
			foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
			{
				yield return validationResult;
			}
		}

		#endregion
	}

	public partial class StudentLoanPlanTypeEntity
	{
		/// <summary>
		/// Both identifiers exist from construction, so UID and Parent are non-null on a new
		/// entity.
		/// </summary>
		private StudentLoanPlanTypeIdentifier uid = new StudentLoanPlanTypeIdentifier();
		private CompanyIdentifier parent = new CompanyIdentifier();

		///<summary>
		///Instantiate a StudentLoanPlanType instance.
		///</summary>
		public StudentLoanPlanTypeEntity()
		{
			// The plan type starts at 0. The description and both dates stay null until set.
			SLRType = 0;
		}

		///<summary>
		///The SLRType of the StudentLoanPlanType.
		///</summary>
		[AccessColumnSource("SLRType")]
		public virtual Int32 SLRType { get; set; }

		///<summary>
		///The SLRTypeDescription of the StudentLoanPlanType.
		///</summary>
		[AccessColumnSource("SLRTypeDescription")]
		public virtual String SLRTypeDescription { get; set; }

		///<summary>
		///The SLRTypeEffectiveFromDate of the StudentLoanPlanType.
		///</summary>
		[AccessColumnSource("SLRTypeEffectiveFromDate")]
		public virtual DateTime? SLRTypeEffectiveFromDate { get; set; }

		///<summary>
		///The SLRTypeEndDate of the StudentLoanPlanType.
		///</summary>
		[AccessColumnSource("SLRTypeEndDate")]
		public virtual DateTime? SLRTypeEndDate { get; set; }
	}

	public partial class StudentLoanPlanTypeEntity : ICloneable
	{
		///<summary>
		///Returns a clone of this object.
		///</summary>
		public virtual object Clone()
		{
			// Copies the four data fields. The clone keeps its own fresh identifier, so Reference
			// is not carried across.
			var clone = new StudentLoanPlanTypeEntity
			{
				SLRType = SLRType,
				SLRTypeDescription = SLRTypeDescription,
				SLRTypeEffectiveFromDate = SLRTypeEffectiveFromDate,
				SLRTypeEndDate = SLRTypeEndDate,
			};
			return clone;
		}
	}

	public partial class StudentLoanPlanTypeEntity
	{
		///<summary>
		///Serves as a hash function for a particular type.
		///</summary>
		public override int GetHashCode()
		{
			// Seeded with 37 and combined in a fixed order over the data fields. The identifier is
			// left out, so rows with equal data hash alike.
			int hash = 37;
			Entity.Hash(ref hash, SLRType);
			Entity.Hash(ref hash, SLRTypeDescription);
			Entity.Hash(ref hash, SLRTypeEffectiveFromDate);
			Entity.Hash(ref hash, SLRTypeEndDate);
			return hash;
		}
	}
}
