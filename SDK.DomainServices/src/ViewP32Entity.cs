using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	/// <summary>
	/// The metadata type associated with <see cref="ViewP32Entity" />.
	/// </summary>
	/// <remarks>
	/// This template content is designed for use in Entity.Metadata.cs style files where
	/// the necessary related assembly attributes are preceded with <c>#if MetaData</c>.
	/// The usage conditions need to reference the original file so that the
	/// <see cref="MetadataType" /> attribute can point to the correct metadata type.
	/// </remarks>
	public class ViewP32EntityMetadata
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ViewP32EntityMetadata" /> class.
		/// </summary>

		public ViewP32EntityMetadata()
		{
		}
	}

	/// <summary>
	/// Entity ViewP32Entity.
	/// </summary>
	/// <remarks>
	/// This template content is designed for use in the Entity.cs style files.
	/// The content assumes the existence of a corresponding metadata type where
	/// the use of the metadata is usually conditioned with the compiler directive <c>#if MetaData</c>.
	/// </remarks>
	[AccessTableSource("view_p32")]
	[MetadataType(typeof(ViewP32EntityMetadata))]
	public class ViewP32Entity : IDomainEntity
	{
		#region Entity Construction and Property definition

		/// <summary>
		/// The instance field for the flyweight identifier.
		/// </summary>
		private ViewP32Identifier uid = new ViewP32Identifier();

		/// <summary>
		/// The parent is always a fresh CompanyIdentifier; nothing in this class assigns it
		/// afterwards, so Parent never returns null.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();

		/// <summary>
		/// Initializes a new instance of the <see cref="ViewP32Entity" /> class.
		/// </summary>
		public ViewP32Entity()
		{
			// Only these four columns start at zero; every other nullable column starts as null
			// until loaded.
			TaxYearStart = 0;
			TaxMonth = 0;
			EmploymentAllowance = 0d;
			ApprenticeshipLevy = 0d;
		}

		/// <summary>
		/// Gets the unique identity that defines this instance.
		/// </summary>
		/// <remarks>
		/// Returns <see langword="null" /> if identity is undefined.
		/// </remarks>
		public virtual IIdentifier UID
		{
			// Returns the flyweight field, which starts non-null, so UID is null only after null
			// is assigned through the setter.
			get
			{
				return uid;
			}
			set
			{
				// The cast throws InvalidCastException for any identifier that is not a
				// ViewP32Identifier; a null value passes the cast and leaves UID null.
				uid = (ViewP32Identifier)value;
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
			// The incoming value is ignored; the setter only restores a missing UID and leaves the
			// parent unchanged.
			set
			{
				if (uid == null)
				{
					uid = new ViewP32Identifier();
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
                // Always true, matching the parent field that is always set.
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
				return typeof(ViewP32Identifier);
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


		/// <summary>
		/// Each AccessColumnSource name maps the property to the column of the same name in
		/// view_p32.
		/// </summary>
		[AccessColumnSource("TaxYearStart")]
		public virtual System.Nullable<short> TaxYearStart { get; set; }
		[AccessColumnSource("TaxMonth")]
		public virtual System.Nullable<short> TaxMonth { get; set; }
		[AccessColumnSource("DateFrom")]
		public virtual System.Nullable<System.DateTime> DateFrom { get; set; }
		[AccessColumnSource("DateTo")]
		public virtual System.Nullable<System.DateTime> DateTo { get; set; }
		[AccessColumnSource("EndOfTaxYear")]
		public virtual System.Nullable<System.DateTime> EndOfTaxYear { get; set; }
		[AccessColumnSource("TotalNIC")]
		public virtual System.Nullable<double> TotalNIC { get; set; }
		[AccessColumnSource("EmployeeRebate")]
		public virtual System.Nullable<double> EmployeeRebate { get; set; }
		[AccessColumnSource("EmployerRebate")]
		public virtual System.Nullable<double> EmployerRebate { get; set; }
		[AccessColumnSource("TotalTax")]
		public virtual System.Nullable<double> TotalTax { get; set; }
		[AccessColumnSource("TaxRefundWithheld")]
		public virtual System.Nullable<double> TaxRefundWithheld { get; set; }
		[AccessColumnSource("PaidTaxRefundWithheld")]
		public virtual System.Nullable<double> PaidTaxRefundWithheld { get; set; }
		[AccessColumnSource("SSPPaid")]
		public virtual System.Nullable<double> SSPPaid { get; set; }
		[AccessColumnSource("SMPPaid")]
		public virtual System.Nullable<double> SMPPaid { get; set; }
		[AccessColumnSource("SPPPaid")]
		public virtual System.Nullable<double> SPPPaid { get; set; }
		[AccessColumnSource("ShPPPaid")]
		public virtual System.Nullable<double> ShPPPaid { get; set; }
		[AccessColumnSource("SAPPaid")]
		public virtual System.Nullable<double> SAPPaid { get; set; }
		[AccessColumnSource("SMPRecovered")]
		public virtual System.Nullable<double> SMPRecovered { get; set; }
		[AccessColumnSource("SPPRecovered")]
		public virtual System.Nullable<double> SPPRecovered { get; set; }
		[AccessColumnSource("ShPPRecovered")]
		public virtual System.Nullable<double> ShPPRecovered { get; set; }
		[AccessColumnSource("SAPRecovered")]
		public virtual System.Nullable<double> SAPRecovered { get; set; }
		[AccessColumnSource("SMPCompensation")]
		public virtual System.Nullable<double> SMPCompensation { get; set; }
		[AccessColumnSource("SPPCompensation")]
		public virtual System.Nullable<double> SPPCompensation { get; set; }
		[AccessColumnSource("ShPPCompensation")]
		public virtual System.Nullable<double> ShPPCompensation { get; set; }
		[AccessColumnSource("SAPCompensation")]
		public virtual System.Nullable<double> SAPCompensation { get; set; }
		[AccessColumnSource("StudentLoanPaid")]
		public virtual System.Nullable<double> StudentLoanPaid { get; set; }
		[AccessColumnSource("PostgraduateLoanPaid")]
		public virtual System.Nullable<double> PostgraduateLoanPaid { get; set; }
		[AccessColumnSource("TotalDeductions")]
		public virtual System.Nullable<double> TotalDeductions { get; set; }
		[AccessColumnSource("NetNIC")]
		public virtual System.Nullable<double> NetNIC { get; set; }
		[AccessColumnSource("NetTax")]
		public virtual System.Nullable<double> NetTax { get; set; }
		[AccessColumnSource("TotalDue")]
		public virtual System.Nullable<double> TotalDue { get; set; }
		[AccessColumnSource("SSPThresholdPercentage")]
		public virtual System.Nullable<double> SSPThresholdPercentage { get; set; }
		[AccessColumnSource("StatutoryCompensation")]
		public virtual System.Nullable<double> StatutoryCompensation { get; set; }
		[AccessColumnSource("TaxCredits")]
		public virtual System.Nullable<double> TaxCredits { get; set; }
		[AccessColumnSource("NICHolRecovered")]
		public virtual System.Nullable<double> NICHolRecovered { get; set; }
		[AccessColumnSource("SxPFundingReceived")]
		public virtual System.Nullable<double> SxPFundingReceived { get; set; }
		[AccessColumnSource("TaxRefundReceived")]
		public virtual System.Nullable<double> TaxRefundReceived { get; set; }
		[AccessColumnSource("TaxCreditFunding")]
		public virtual System.Nullable<double> TaxCreditFunding { get; set; }
		[AccessColumnSource("EmployerNIC")]
		public virtual System.Nullable<double> EmployerNIC { get; set; }
		[AccessColumnSource("AmountDue")]
		public virtual System.Nullable<double> AmountDue { get; set; }
		[AccessColumnSource("EmploymentAllowance")]
		public virtual System.Nullable<double> EmploymentAllowance { get; set; }
		/// <summary>
		/// SSPRecovered is declared after the other recovery columns, and Clone and GetHashCode
		/// follow the same declaration order.
		/// </summary>
		[AccessColumnSource("SSPRecovered")]
		public virtual System.Nullable<double> SSPRecovered { get; set; }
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
			// The null check runs before the general validator, so a missing UID is reported
			// first.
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
			// UID and Parent are not copied; the clone gets its own fresh identifier and company
			// identifier.
			ViewP32Entity clone = new ViewP32Entity();


			// Every mapped column is copied; a column added to the class must also be added here
			// or the clone silently drops it.
			clone.TaxYearStart = this.TaxYearStart;
			clone.TaxMonth = this.TaxMonth;
			clone.DateFrom = this.DateFrom;
			clone.DateTo = this.DateTo;
			clone.EndOfTaxYear = this.EndOfTaxYear;
			clone.TotalNIC = this.TotalNIC;
			clone.EmployeeRebate = this.EmployeeRebate;
			clone.EmployerRebate = this.EmployerRebate;
			clone.TotalTax = this.TotalTax;
			clone.TaxRefundWithheld = this.TaxRefundWithheld;
			clone.PaidTaxRefundWithheld = this.PaidTaxRefundWithheld;
			clone.SSPPaid = this.SSPPaid;
			clone.SMPPaid = this.SMPPaid;
			clone.SPPPaid = this.SPPPaid;
			clone.ShPPPaid = this.ShPPPaid;
			clone.SAPPaid = this.SAPPaid;
			clone.SMPRecovered = this.SMPRecovered;
			clone.SPPRecovered = this.SPPRecovered;
			clone.ShPPRecovered = this.ShPPRecovered;
			clone.SAPRecovered = this.SAPRecovered;
			clone.SMPCompensation = this.SMPCompensation;
			clone.SPPCompensation = this.SPPCompensation;
			clone.ShPPCompensation = this.ShPPCompensation;
			clone.SAPCompensation = this.SAPCompensation;
			clone.StudentLoanPaid = this.StudentLoanPaid;
			clone.PostgraduateLoanPaid = this.PostgraduateLoanPaid;
			clone.TotalDeductions = this.TotalDeductions;
			clone.NetNIC = this.NetNIC;
			clone.NetTax = this.NetTax;
			clone.TotalDue = this.TotalDue;
			clone.SSPThresholdPercentage = this.SSPThresholdPercentage;
			clone.StatutoryCompensation = this.StatutoryCompensation;
			clone.TaxCredits = this.TaxCredits;
			clone.NICHolRecovered = this.NICHolRecovered;
			clone.SxPFundingReceived = this.SxPFundingReceived;
			clone.TaxRefundReceived = this.TaxRefundReceived;
			clone.TaxCreditFunding = this.TaxCreditFunding;
			clone.EmployerNIC = this.EmployerNIC;
			clone.AmountDue = this.AmountDue;
			clone.EmploymentAllowance = this.EmploymentAllowance;
			clone.SSPRecovered = this.SSPRecovered;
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
			

			// The order of these calls feeds the running hash, so reordering them changes every
			// stored hash value; the identity fields are not included.
			Entity.Hash(ref hash, this.TaxYearStart);
			Entity.Hash(ref hash, this.TaxMonth);
			Entity.Hash(ref hash, this.DateFrom);
			Entity.Hash(ref hash, this.DateTo);
			Entity.Hash(ref hash, this.EndOfTaxYear);
			Entity.Hash(ref hash, this.TotalNIC);
			Entity.Hash(ref hash, this.EmployeeRebate);
			Entity.Hash(ref hash, this.EmployerRebate);
			Entity.Hash(ref hash, this.TotalTax);
			Entity.Hash(ref hash, this.TaxRefundWithheld);
			Entity.Hash(ref hash, this.PaidTaxRefundWithheld);
			Entity.Hash(ref hash, this.SSPPaid);
			Entity.Hash(ref hash, this.SMPPaid);
			Entity.Hash(ref hash, this.SPPPaid);
			Entity.Hash(ref hash, this.ShPPPaid);
			Entity.Hash(ref hash, this.SAPPaid);
			Entity.Hash(ref hash, this.SMPRecovered);
			Entity.Hash(ref hash, this.SPPRecovered);
			Entity.Hash(ref hash, this.ShPPRecovered);
			Entity.Hash(ref hash, this.SAPRecovered);
			Entity.Hash(ref hash, this.SMPCompensation);
			Entity.Hash(ref hash, this.SPPCompensation);
			Entity.Hash(ref hash, this.ShPPCompensation);
			Entity.Hash(ref hash, this.SAPCompensation);
			Entity.Hash(ref hash, this.StudentLoanPaid);
			Entity.Hash(ref hash, this.PostgraduateLoanPaid);
			Entity.Hash(ref hash, this.TotalDeductions);
			Entity.Hash(ref hash, this.NetNIC);
			Entity.Hash(ref hash, this.NetTax);
			Entity.Hash(ref hash, this.TotalDue);
			Entity.Hash(ref hash, this.SSPThresholdPercentage);
			Entity.Hash(ref hash, this.StatutoryCompensation);
			Entity.Hash(ref hash, this.TaxCredits);
			Entity.Hash(ref hash, this.NICHolRecovered);
			Entity.Hash(ref hash, this.SxPFundingReceived);
			Entity.Hash(ref hash, this.TaxRefundReceived);
			Entity.Hash(ref hash, this.TaxCreditFunding);
			Entity.Hash(ref hash, this.EmployerNIC);
			Entity.Hash(ref hash, this.AmountDue);
			Entity.Hash(ref hash, this.EmploymentAllowance);
			Entity.Hash(ref hash, this.SSPRecovered);
			Entity.Hash(ref hash, this.ApprenticeshipLevy);

			return hash;
		}
		
		#endregion
	}
}
