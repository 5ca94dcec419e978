namespace SDK.DomainServices
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using CrossCutting;
	using Interfaces;
	using LinqSpecs;

	/// <summary>
	/// This object represents the properties and methods of a StatutoryFunding.
	///</summary>
	[AccessTableSource("sgtbl_StatutoryFunding")]
	[MetadataType(typeof(StatutoryFundingEntityMetadata))]
	public partial class StatutoryFundingEntity : IDomainEntity
	{

		///<summary>
		///The unique identifier of the StatutoryFunding.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual IIdentifier UID
		{
			// Yields the field itself, so callers share this instance rather than getting a copy.
			get
			{
				return this.uid;
			}
			set
			{
				// The cast throws InvalidCastException for any other IIdentifier type. A null
				// passes through and is later reported by Validate.
				this.uid = (StatutoryFundingIdentifier)value;
			}
		}

		///<summary>
		///The parent object of this StatutoryFunding.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual IParentIdentifier Parent
		{
			// Returns the CompanyIdentifier created with the entity.
			get
			{
				return parent;
			}
			// Only recreates uid when it is null. Parent keeps the CompanyIdentifier made by the
			// field initialiser.
			set
			{
				if (uid == null)
				{
					uid = new StatutoryFundingIdentifier();
				}
			}
		}

		///<summary>
		///Returns <b>true</b> if this StatutoryFunding object has a parent, otherwise <b>false</b>.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual bool HasParent
		{
			// Fixed at true. Every StatutoryFunding belongs to a company, matching
			// ParentIdentityType.
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns the <see cref="System.Type" /> of the identity type for the <see cref="StatutoryFundingEntity" /> entity.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual Type IdentityType
		{
			get
			{
				return typeof(StatutoryFundingIdentifier);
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
				// Must stay consistent with the type of the parent field, which is always a
				// CompanyIdentifier.
				return typeof(CompanyIdentifier);
			}
		}

		#region Validation Methods

		///<summary>
		/// Validates the StatutoryFunding and returns a <see cref="System.Collections.Generic.IEnumerable{ValidationResult}" /> which contains the results of the validation.
		///</summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// This is an iterator, so nothing runs until the caller enumerates it. A missing UID
			// is reported first, and the remaining checks still run, so one pass can return
			// several results.
			if (UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			}

			// Each monthly check runs only when the context asks for that property name. The name
			// strings must match the property names exactly, or the check is silently skipped.
			if (validationContext.ShouldValidate("TaxFundingM1"))
			{
				// A null month counts as unset rather than invalid, so only a supplied negative
				// value produces an error. Zero is allowed.
				if (TaxFundingM1 != null)
				{
					if (TaxFundingM1 < 0)
					{
						// The message reads "This field has a minimum value of 0." and is keyed by
						// property name, so callers can attach it to the right field.
						yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", "0"), "TaxFundingM1", UID, Parent);
					}
				}
			}

			if (validationContext.ShouldValidate("TaxFundingM2"))
			{
				if (TaxFundingM2 != null)
				{
					if (TaxFundingM2 < 0)
					{
						yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", "0"), "TaxFundingM2", UID, Parent);
					}
				}
			}

			if (validationContext.ShouldValidate("TaxFundingM3"))
			{
				if (TaxFundingM3 != null)
				{
					if (TaxFundingM3 < 0)
					{
						yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", "0"), "TaxFundingM3", UID, Parent);
					}
				}
			}

			if (validationContext.ShouldValidate("TaxFundingM4"))
			{
				if (TaxFundingM4 != null)
				{
					if (TaxFundingM4 < 0)
					{
						yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", "0"), "TaxFundingM4", UID, Parent);
					}
				}
			}

			if (validationContext.ShouldValidate("TaxFundingM5"))
			{
				if (TaxFundingM5 != null)
				{
					if (TaxFundingM5 < 0)
					{
						yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", "0"), "TaxFundingM5", UID, Parent);
					}
				}
			}

			if (validationContext.ShouldValidate("TaxFundingM6"))
			{
				if (TaxFundingM6 != null)
				{
					if (TaxFundingM6 < 0)
					{
						yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", "0"), "TaxFundingM6", UID, Parent);
					}
				}
			}

			if (validationContext.ShouldValidate("TaxFundingM7"))
			{
				if (TaxFundingM7 != null)
				{
					if (TaxFundingM7 < 0)
					{
						yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", "0"), "TaxFundingM7", UID, Parent);
					}
				}
			}

			if (validationContext.ShouldValidate("TaxFundingM8"))
			{
				if (TaxFundingM8 != null)
				{
					if (TaxFundingM8 < 0)
					{
						yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", "0"), "TaxFundingM8", UID, Parent);
					}
				}
			}

			if (validationContext.ShouldValidate("TaxFundingM9"))
			{
				if (TaxFundingM9 != null)
				{
					if (TaxFundingM9 < 0)
					{
						yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", "0"), "TaxFundingM9", UID, Parent);
					}
				}
			}

			if (validationContext.ShouldValidate("TaxFundingM10"))
			{
				if (TaxFundingM10 != null)
				{
					if (TaxFundingM10 < 0)
					{
						yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", "0"), "TaxFundingM10", UID, Parent);
					}
				}
			}

			if (validationContext.ShouldValidate("TaxFundingM11"))
			{
				if (TaxFundingM11 != null)
				{
					if (TaxFundingM11 < 0)
					{
						yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", "0"), "TaxFundingM11", UID, Parent);
					}
				}
			}

			if (validationContext.ShouldValidate("TaxFundingM12"))
			{
				if (TaxFundingM12 != null)
				{
					if (TaxFundingM12 < 0)
					{
						yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", "0"), "TaxFundingM12", UID, Parent);
					}
				}
			}

			// Attribute-based rules, such as the Range attributes on the TaxFunding months, run
			// after the hand-written checks. A negative month may therefore be reported by both.
			foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
			{
				yield return validationResult;
			}
		}

		#endregion
	}

	public partial class StatutoryFundingEntity
	{
		/// <summary>
		/// Field initialisers give every new entity a non-null identity and parent before any
		/// property is touched.
		/// </summary>
		private StatutoryFundingIdentifier uid = new StatutoryFundingIdentifier();
		private CompanyIdentifier parent = new CompanyIdentifier();

		///<summary>
		///Instantiate a StatutoryFunding instance.
		///</summary>
		public StatutoryFundingEntity()
		{
			// The eight totals objects must be created before the Month assignments below. Setting
			// a month on a null totals object would throw NullReferenceException.
			SSPRecovered = new MonthlyTotalsEntity();
			SSPSMPFunding = new MonthlyTotalsEntity();
			TaxFunding = new MonthlyTotalsEntity();
			TaxNICPaid = new MonthlyTotalsEntity();
			EmployerNIC = new MonthlyTotalsEntity();
			AmountDue = new MonthlyTotalsEntity();
			EmploymentAllowance = new MonthlyTotalsEntity();
			ApprenticeshipLevy = new MonthlyTotalsEntity();
			// A new record starts as a non-small employer with no manual edits, and with every
			// month at zero rather than null.
			SmallEmployerFlag = false;
			// Zero rather than null makes each month count as supplied. Validation then passes it,
			// since 0 meets the minimum.
			TaxFundingM1 = 0.0d;
			TaxFundingM2 = 0.0d;
			TaxFundingM3 = 0.0d;
			TaxFundingM4 = 0.0d;
			TaxFundingM5 = 0.0d;
			TaxFundingM6 = 0.0d;
			TaxFundingM7 = 0.0d;
			TaxFundingM8 = 0.0d;
			TaxFundingM9 = 0.0d;
			TaxFundingM10 = 0.0d;
			TaxFundingM11 = 0.0d;
			TaxFundingM12 = 0.0d;
			// The twelve monthly figures for each category are zeroed so sums over a fresh record
			// give 0 instead of failing on null values.
			SSPRecovered.Month1 = 0.0d;
			SSPRecovered.Month2 = 0.0d;
			SSPRecovered.Month3 = 0.0d;
			SSPRecovered.Month4 = 0.0d;
			SSPRecovered.Month5 = 0.0d;
			SSPRecovered.Month6 = 0.0d;
			SSPRecovered.Month7 = 0.0d;
			SSPRecovered.Month8 = 0.0d;
			SSPRecovered.Month9 = 0.0d;
			SSPRecovered.Month10 = 0.0d;
			SSPRecovered.Month11 = 0.0d;
			SSPRecovered.Month12 = 0.0d;
			SSPSMPFunding.Month1 = 0.0d;
			SSPSMPFunding.Month2 = 0.0d;
			SSPSMPFunding.Month3 = 0.0d;
			SSPSMPFunding.Month4 = 0.0d;
			SSPSMPFunding.Month5 = 0.0d;
			SSPSMPFunding.Month6 = 0.0d;
			SSPSMPFunding.Month7 = 0.0d;
			SSPSMPFunding.Month8 = 0.0d;
			SSPSMPFunding.Month9 = 0.0d;
			SSPSMPFunding.Month10 = 0.0d;
			SSPSMPFunding.Month11 = 0.0d;
			SSPSMPFunding.Month12 = 0.0d;
			TaxFunding.Month1 = 0.0d;
			TaxFunding.Month2 = 0.0d;
			TaxFunding.Month3 = 0.0d;
			TaxFunding.Month4 = 0.0d;
			TaxFunding.Month5 = 0.0d;
			TaxFunding.Month6 = 0.0d;
			TaxFunding.Month7 = 0.0d;
			TaxFunding.Month8 = 0.0d;
			TaxFunding.Month9 = 0.0d;
			TaxFunding.Month10 = 0.0d;
			TaxFunding.Month11 = 0.0d;
			TaxFunding.Month12 = 0.0d;
			TaxNICPaid.Month1 = 0.0d;
			TaxNICPaid.Month2 = 0.0d;
			TaxNICPaid.Month3 = 0.0d;
			TaxNICPaid.Month4 = 0.0d;
			TaxNICPaid.Month5 = 0.0d;
			TaxNICPaid.Month6 = 0.0d;
			TaxNICPaid.Month7 = 0.0d;
			TaxNICPaid.Month8 = 0.0d;
			TaxNICPaid.Month9 = 0.0d;
			TaxNICPaid.Month10 = 0.0d;
			TaxNICPaid.Month11 = 0.0d;
			TaxNICPaid.Month12 = 0.0d;
			EmployerNIC.Month1 = 0.0d;
			EmployerNIC.Month2 = 0.0d;
			EmployerNIC.Month3 = 0.0d;
			EmployerNIC.Month4 = 0.0d;
			EmployerNIC.Month5 = 0.0d;
			EmployerNIC.Month6 = 0.0d;
			EmployerNIC.Month7 = 0.0d;
			EmployerNIC.Month8 = 0.0d;
			EmployerNIC.Month9 = 0.0d;
			EmployerNIC.Month10 = 0.0d;
			EmployerNIC.Month11 = 0.0d;
			EmployerNIC.Month12 = 0.0d;
			AmountDue.Month1 = 0.0d;
			AmountDue.Month2 = 0.0d;
			AmountDue.Month3 = 0.0d;
			AmountDue.Month4 = 0.0d;
			AmountDue.Month5 = 0.0d;
			AmountDue.Month6 = 0.0d;
			AmountDue.Month7 = 0.0d;
			AmountDue.Month8 = 0.0d;
			AmountDue.Month9 = 0.0d;
			AmountDue.Month10 = 0.0d;
			AmountDue.Month11 = 0.0d;
			AmountDue.Month12 = 0.0d;
			EmploymentAllowance.Month1 = 0.0d;
			EmploymentAllowance.Month2 = 0.0d;
			EmploymentAllowance.Month3 = 0.0d;
			EmploymentAllowance.Month4 = 0.0d;
			EmploymentAllowance.Month5 = 0.0d;
			EmploymentAllowance.Month6 = 0.0d;
			EmploymentAllowance.Month7 = 0.0d;
			EmploymentAllowance.Month8 = 0.0d;
			EmploymentAllowance.Month9 = 0.0d;
			EmploymentAllowance.Month10 = 0.0d;
			EmploymentAllowance.Month11 = 0.0d;
			EmploymentAllowance.Month12 = 0.0d;
			ApprenticeshipLevy.Month1 = 0.0d;
			ApprenticeshipLevy.Month2 = 0.0d;
			ApprenticeshipLevy.Month3 = 0.0d;
			ApprenticeshipLevy.Month4 = 0.0d;
			ApprenticeshipLevy.Month5 = 0.0d;
			ApprenticeshipLevy.Month6 = 0.0d;
			ApprenticeshipLevy.Month7 = 0.0d;
			ApprenticeshipLevy.Month8 = 0.0d;
			ApprenticeshipLevy.Month9 = 0.0d;
			ApprenticeshipLevy.Month10 = 0.0d;
			ApprenticeshipLevy.Month11 = 0.0d;
			ApprenticeshipLevy.Month12 = 0.0d;
			// Cleared last, so a newly built entity never appears hand-edited.
			ManualEditFlag = false;
		}

		///<summary>
		///Gets a <see cref="MonthlyTotalsEntity" /> containing the SSPRecovereds for each month of the current tax year.
		///</summary>
		public virtual MonthlyTotalsEntity SSPRecovered { get; set; }

		///<summary>
		///Gets a <see cref="MonthlyTotalsEntity" /> containing the SSPSMPFundings for each month of the current tax year.
		///</summary>
		public virtual MonthlyTotalsEntity SSPSMPFunding { get; set; }

		///<summary>
		///Gets a <see cref="MonthlyTotalsEntity" /> containing the TaxFundings for each month of the current tax year.
		///</summary>
		public virtual MonthlyTotalsEntity TaxFunding { get; set; }

		///<summary>
		///Gets a <see cref="MonthlyTotalsEntity" /> containing the TaxNICPaids for each month of the current tax year.
		///</summary>
		public virtual MonthlyTotalsEntity TaxNICPaid { get; set; }

		///<summary>
		///Gets a <see cref="MonthlyTotalsEntity" /> containing the EmployerNICs for each month of the current tax year.
		///</summary>
		public virtual MonthlyTotalsEntity EmployerNIC { get; set; }

		///<summary>
		///Gets a <see cref="MonthlyTotalsEntity" /> containing the AmountDues for each month of the current tax year.
		///</summary>
		public virtual MonthlyTotalsEntity AmountDue { get; set; }

		///<summary>
		///Gets a <see cref="MonthlyTotalsEntity" /> containing the EmploymentAllowances for each month of the current tax year.
		///</summary>
		public virtual MonthlyTotalsEntity EmploymentAllowance { get; set; }

		///<summary>
		///Gets a <see cref="MonthlyTotalsEntity" /> containing the ApprenticeshipLevys for each month of the current tax year.
		///</summary>
		public virtual MonthlyTotalsEntity ApprenticeshipLevy { get; set; }

		///<summary>
		///The SmallEmployerFlag of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("SmallEmployerFlag")]
		public virtual bool SmallEmployerFlag { get; set; }

		///<summary>
		///The TaxFundingM1 of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("TaxFundingM1")]
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		public virtual double? TaxFundingM1 { get; set; }

		///<summary>
		///The TaxFundingM2 of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("TaxFundingM2")]
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		public virtual double? TaxFundingM2 { get; set; }

		///<summary>
		///The TaxFundingM3 of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("TaxFundingM3")]
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		public virtual double? TaxFundingM3 { get; set; }

		///<summary>
		///The TaxFundingM4 of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("TaxFundingM4")]
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		public virtual double? TaxFundingM4 { get; set; }

		///<summary>
		///The TaxFundingM5 of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("TaxFundingM5")]
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		public virtual double? TaxFundingM5 { get; set; }

		///<summary>
		///The TaxFundingM6 of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("TaxFundingM6")]
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		public virtual double? TaxFundingM6 { get; set; }

		///<summary>
		///The TaxFundingM7 of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("TaxFundingM7")]
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		public virtual double? TaxFundingM7 { get; set; }

		///<summary>
		///The TaxFundingM8 of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("TaxFundingM8")]
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		public virtual double? TaxFundingM8 { get; set; }

		///<summary>
		///The TaxFundingM9 of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("TaxFundingM9")]
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		public virtual double? TaxFundingM9 { get; set; }

		///<summary>
		///The TaxFundingM10 of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("TaxFundingM10")]
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		public virtual double? TaxFundingM10 { get; set; }

		///<summary>
		///The TaxFundingM11 of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("TaxFundingM11")]
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		public virtual double? TaxFundingM11 { get; set; }

		///<summary>
		///The TaxFundingM12 of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("TaxFundingM12")]
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		public virtual double? TaxFundingM12 { get; set; }

		///<summary>
		///The ManualEditFlag of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("ManualEditFlag")]
		public virtual bool ManualEditFlag { get; set; }
	}

	public partial class StatutoryFundingEntity : ICloneable
	{
		///<summary>
		///Returns a clone of this object.
		///</summary>
		public virtual object Clone()
		{
			// Only scalar values are copied here. The identity and parent are not carried across,
			// so the clone keeps the fresh identifiers made by its own constructor.
			var clone = new StatutoryFundingEntity
			{
				SmallEmployerFlag = SmallEmployerFlag,
				TaxFundingM1 = TaxFundingM1,
				TaxFundingM2 = TaxFundingM2,
				TaxFundingM3 = TaxFundingM3,
				TaxFundingM4 = TaxFundingM4,
				TaxFundingM5 = TaxFundingM5,
				TaxFundingM6 = TaxFundingM6,
				TaxFundingM7 = TaxFundingM7,
				TaxFundingM8 = TaxFundingM8,
				TaxFundingM9 = TaxFundingM9,
				TaxFundingM10 = TaxFundingM10,
				TaxFundingM11 = TaxFundingM11,
				TaxFundingM12 = TaxFundingM12,
				ManualEditFlag = ManualEditFlag,
			};
			// Runs after construction because the constructor has already given the clone its own
			// totals objects. The totals are then filled from this entity, so the clone's months
			// do not share this entity's totals objects.
			clone.SSPRecovered = Entity.NestedClone(clone.SSPRecovered, this.SSPRecovered, true);
			clone.SSPSMPFunding = Entity.NestedClone(clone.SSPSMPFunding, this.SSPSMPFunding, true);
			clone.TaxFunding = Entity.NestedClone(clone.TaxFunding, this.TaxFunding, true);
			clone.TaxNICPaid = Entity.NestedClone(clone.TaxNICPaid, this.TaxNICPaid, true);
			clone.EmployerNIC = Entity.NestedClone(clone.EmployerNIC, this.EmployerNIC, true);
			clone.AmountDue = Entity.NestedClone(clone.AmountDue, this.AmountDue, true);
			clone.EmploymentAllowance = Entity.NestedClone(clone.EmploymentAllowance, this.EmploymentAllowance, true);
			clone.ApprenticeshipLevy = Entity.NestedClone(clone.ApprenticeshipLevy, this.ApprenticeshipLevy, true);
			return clone;
		}
	}

	public partial class StatutoryFundingEntity
	{
		///<summary>
		///Serves as a hash function for a particular type.
		///</summary>
		public override int GetHashCode()
		{
			// Starts from 37 and folds in each scalar field in a fixed order. Reordering the calls
			// changes every hash value produced.
			int hash = 37;
			// The UID and the eight monthly totals are not part of the hash. Records that differ
			// only in those collide.
			Entity.Hash(ref hash, SmallEmployerFlag);
			Entity.Hash(ref hash, TaxFundingM1);
			Entity.Hash(ref hash, TaxFundingM2);
			Entity.Hash(ref hash, TaxFundingM3);
			Entity.Hash(ref hash, TaxFundingM4);
			Entity.Hash(ref hash, TaxFundingM5);
			Entity.Hash(ref hash, TaxFundingM6);
			Entity.Hash(ref hash, TaxFundingM7);
			Entity.Hash(ref hash, TaxFundingM8);
			Entity.Hash(ref hash, TaxFundingM9);
			Entity.Hash(ref hash, TaxFundingM10);
			Entity.Hash(ref hash, TaxFundingM11);
			Entity.Hash(ref hash, TaxFundingM12);
			Entity.Hash(ref hash, ManualEditFlag);
			return hash;
		}
	}
}
