using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	/// <summary>
	/// The metadata type associated with <see cref="ViewP32StatutoryFunding2Entity" />.
	/// </summary>
	/// <remarks>
	/// This template content is designed for use in Entity.Metadata.cs style files where
	/// the necessary related assembly attributes are preceded with <c>#if MetaData</c>.
	/// The usage conditions need to reference the original file so that the
	/// <see cref="MetadataType" /> attribute can point to the correct metadata type.
	/// </remarks>
	public class ViewP32StatutoryFunding2EntityMetadata
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ViewP32StatutoryFunding2EntityMetadata" /> class.
		/// </summary>

		public ViewP32StatutoryFunding2EntityMetadata()
		{
		}
	}

	/// <summary>
	/// Entity ViewP32StatutoryFunding2Entity.
	/// </summary>
	/// <remarks>
	/// This template content is designed for use in the Entity.cs style files.
	/// The content assumes the existence of a corresponding metadata type where
	/// the use of the metadata is usually conditioned with the compiler directive <c>#if MetaData</c>.
	/// </remarks>
	[AccessTableSource("view_p32statutoryfunding")]
	[MetadataType(typeof(ViewP32StatutoryFunding2EntityMetadata))]
	public class ViewP32StatutoryFunding2Entity : IDomainEntity
	{
		#region Entity Construction and Property definition

		/// <summary>
		/// The instance field for the flyweight identifier.
		/// </summary>
		private ViewP32StatutoryFunding2Identifier uid = new ViewP32StatutoryFunding2Identifier();

		/// <summary>
		/// The parent is always a fresh CompanyIdentifier, so Parent never returns null.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();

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
				// Throws InvalidCastException for any other identifier type; null passes the cast.
				uid = (ViewP32StatutoryFunding2Identifier)value;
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
			// The value is ignored; the setter only recreates a missing UID.
			set
			{
				if (uid == null)
				{
					uid = new ViewP32StatutoryFunding2Identifier();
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
				return typeof(ViewP32StatutoryFunding2Identifier);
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


		[AccessColumnSource("EndOfTaxYear")]
		public virtual System.Nullable<DateTime> EndOfTaxYear { get; set; }
		/// <summary>
		/// TaxMonth is an int here, unlike the short TaxMonth in ViewP32Entity, so copying values
		/// between the two needs a conversion.
		/// </summary>
		[AccessColumnSource("TaxMonth")]
		public virtual System.Nullable<int> TaxMonth { get; set; }
		[AccessColumnSource("TaxFunding")]
		public virtual System.Nullable<double> TaxFunding { get; set; }
		[AccessColumnSource("SSPRecovered")]
		public virtual System.Nullable<double> SSPRecovered { get; set; }
		[AccessColumnSource("SxPFundingReceived")]
		public virtual System.Nullable<double> SxPFundingReceived { get; set; }
		[AccessColumnSource("TaxFundingReceived")]
		public virtual System.Nullable<double> TaxFundingReceived { get; set; }
		[AccessColumnSource("AmountPaid")]
		public virtual System.Nullable<double> AmountPaid { get; set; }
		[AccessColumnSource("EmployerNIC")]
		public virtual System.Nullable<double> EmployerNIC { get; set; }
		[AccessColumnSource("AmountDue")]
		public virtual System.Nullable<double> AmountDue { get; set; }
		[AccessColumnSource("EmploymentAllowance")]
		public virtual System.Nullable<double> EmploymentAllowance { get; set; }
		/// <summary>
		/// 2019-2020 return include apprenticeship levy
		/// </summary>
		[AccessColumnSource("ApprenticeshipLevy")]
		public virtual System.Nullable<double> ApprenticeshipLevy { get; set; }

		/// <summary>
		/// Validates all properties of this instance against predefined constraints and business rules
		/// and returns the results.
		/// </summary>
		/// <param name="validationContext">
		/// Provides additional context that should be utilized by the validation logic.
		/// </param>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// The UID check is reported before the general validator runs.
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
			// There is no constructor, so every column starts as null; UID and Parent are not
			// copied to the clone.
			ViewP32StatutoryFunding2Entity clone = new ViewP32StatutoryFunding2Entity();


			clone.EndOfTaxYear = this.EndOfTaxYear;
			clone.TaxMonth = this.TaxMonth;
			clone.TaxFunding = this.TaxFunding;
			clone.SSPRecovered = this.SSPRecovered;
			clone.SxPFundingReceived = this.SxPFundingReceived;
			clone.TaxFundingReceived = this.TaxFundingReceived;
			clone.AmountPaid = this.AmountPaid;
			clone.EmployerNIC = this.EmployerNIC;
			clone.AmountDue = this.AmountDue;
			clone.EmploymentAllowance = this.EmploymentAllowance;
			clone.ApprenticeshipLevy = this.ApprenticeshipLevy;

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
			

			// The order of these calls matters because each one updates the running hash.
			Entity.Hash(ref hash, this.EndOfTaxYear);
			Entity.Hash(ref hash, this.TaxMonth);
			Entity.Hash(ref hash, this.TaxFunding);
			Entity.Hash(ref hash, this.SSPRecovered);
			Entity.Hash(ref hash, this.SxPFundingReceived);
			Entity.Hash(ref hash, this.TaxFundingReceived);
			Entity.Hash(ref hash, this.AmountPaid);
			Entity.Hash(ref hash, this.EmployerNIC);
			Entity.Hash(ref hash, this.AmountDue);
			Entity.Hash(ref hash, this.EmploymentAllowance);
			Entity.Hash(ref hash, this.ApprenticeshipLevy);

			return hash;
		}
		
		#endregion
	}
}
