using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;


namespace SDK.DomainServices
{
	#region PensionSchemeEntity Entity

	/// <summary>
	/// entity class for entity 'PensionSchemeEntity'.<br/>
	/// <br/>
	/// Do not modify this code. All changes will be lost.
	/// </summary>
	[MetadataType(typeof(PensionSchemeEntityMetadata))]
	[AccessTableSource("sgtbl_PensionScheme")]
	public class PensionSchemeEntity : IDomainEntity
	{
		#region class variables

		/// <summary>
		/// Fresh key objects let a new record report a non-null UID and Parent before it is ever
		/// saved.
		/// </summary>
		private PensionSchemeIdentifier uid = new PensionSchemeIdentifier();
		/// <summary>
		/// Parent always returns this instance. HasParent is fixed to true and ParentIdentityType
		/// is CompanyIdentifier.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();

		#endregion
		
		#region class constructors

		/// <summary>
		/// constructor
		/// </summary>
		public PensionSchemeEntity()
		 : base()
		{
			// The nested entities start non-null so callers and Clone can use them without null
			// checks. Clone replaces these instances with nested copies from the source.
			this.ProviderAddress = new AddressEntity();
			this.ProviderContactDetails = new ContactDetailsEntity();
			this.AdministratorContactDetails = new ContactDetailsEntity();

			// New schemes start as percentage-based with zero contributions for both sides. The
			// statutory-pay, relief, ShPP and SPBP flags start true; rebate, limit and total start
			// false.
			IsEmployerDeductionPercentageOrAmount = PensionContributionType.Percentage;
			EmployerPercentageOrAmountToDeduct = 0;
			EmployerRebate = false;
			EmployerLimit = false;
			EmployerTotal = false;
			EmployerSSP = true;
			EmployerSMP = true;
			EmployerSAP = true;
			EmployerSPP = true;
			EmployerRelief = true;
			IsEmployeeDeductionPercentageOrAmount = PensionContributionType.Percentage;
			EmployeePercentageOrAmountToDeduct = 0;
			EmployeeRebate = false;
			EmployeeLimit = false;
			EmployeeTotal = false;
			EmployeeSSP = true;
			EmployeeSMP = true;
			EmployeeSAP = true;
			EmployeeSPP = true;
			EmployeeRelief = true;
			// Nullable amounts are set to 0 rather than left null, so the range checks in Validate
			// run on them from the start. 0 passes the non-negative rule.
			EmployerLowerEarnings = 0;
			EmployerUpperEarnings = 0;
			EmployeeLowerEarnings = 0;
			EmployeeUpperEarnings = 0;
			EmployerBandOption = PensionBandType.NationalInsurance;
			EmployeeBandOption = PensionBandType.NationalInsurance;
			PensionType = PensionTypes.Occupational;
			// The default is 8 characters, exactly the StringLength limit of 8 checked in
			// Validate. Any longer default would fail validation on a brand-new record.
			ProviderSortCode = "00-00-00";
			// The default is 11 characters, within the limit of 30. Likewise "Cheque" below is 6,
			// within its limit of 30.
			ProviderAccountType = "Bank Account";
			EmployeeMinimum = 0;
			EmployeeMaximum = 0;
			EmployerMinimum = 0;
			EmployerMaximum = 0;
			PaymentMethod = "Cheque";
			// The short? period defaults to 0, not null. The entity itself puts no range rule on
			// this field.
			MinimumEmploymentPeriod = 0;
			SalarySacrifice = false;
			QualifyingScheme = false;
			UseQualifyingEarnings = false;
			ContractBased = false;
			EmployerShPPFlag = true;
			EmployeeShPPFlag = true;
			EmployerSPBPFlag = true;
			EmployeeSPBPFlag = true;
		}

		#endregion

		#region class properties

		/// <summary>
		/// Unique UID for entity 'PensionSchemeEntity'.
		/// <br/>
		/// </summary>
		public virtual IIdentifier UID
		{
			// Returns the backing field, so UID is non-null unless a caller assigns null.
			get { return uid; }
			// The cast throws InvalidCastException for any IIdentifier that is not a
			// PensionSchemeIdentifier. A null passes the cast and is stored, which the UID check
			// in Validate then reports.
			set { uid = (PensionSchemeIdentifier)value; }
		}

		/// <summary>
		/// Parent UID for entity 'PensionSchemeEntity'.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get { return parent; }
			set
			{
				if (uid == null)
				{
					uid = new PensionSchemeIdentifier();
				}
				
			}
		}

		/// <summary>
		/// Class property indicating if this entity has a parent.
		/// </summary>
		public virtual bool HasParent
		{
			// Every pension scheme record is treated as belonging to a company.
			get { return true; }
		}

		/// <summary>
		/// Class property indicating the Identity type of this entity.
		/// </summary>
		public virtual Type IdentityType
		{
			// Must stay in line with the type held in the uid field, because the UID setter casts
			// to it.
			get { return typeof(PensionSchemeIdentifier); }
		}

		/// <summary>
		/// Class property indicating the Parent identity type.
		/// </summary>
		public virtual Type ParentIdentityType
		{
			get { return typeof(CompanyIdentifier); }
		}

		#endregion

		#region class methods
        /// <summary>
        /// Public overridable validate method.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
			#region PK Validation
			
			// This is the only primary-key rule. It is not gated by ShouldValidate, so it is
			// reported whatever fields the context selects.
			if(UID == null)
			{
				// When UID is null, both the reported value and the key are null. Parent is still
				// reported, so the result can be traced to its company.
				yield return new ValidationResult
					(
						"This entity must have a UID.",
						 "UID",
						 this.UID,
						 this.Parent
					);
			}
			
			#endregion
			
			#region main entity validation
			
			// Each field rule runs only if the context asks for that property by name. A property
			// renamed without updating this string is silently skipped.
			if(validationContext.ShouldValidate("PensionDescription"))
            {
				// Null and empty strings are accepted. Only the length limit of 30 is enforced,
				// matching the StringLength attribute. For example, 31 characters yields one
				// result.
				if (!String.IsNullOrEmpty(this.PensionDescription))
				{
					if (this.PensionDescription.Length > 30)
					{
						// Because Validate is an iterator, these results are produced lazily, one
						// per failing field. Nothing runs until the caller enumerates the
						// sequence.
						yield return new ValidationResult
							(
								string.Format("This field has a maximum length of {0}.", 30),
								"PensionDescription",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("EmployerPercentageOrAmountToDeduct"))
            {
				// A null amount is allowed. Only negative values fail, so -0.01 yields one result
				// and 0 passes.
				if (this.EmployerPercentageOrAmountToDeduct != null)
				{
					// There is no upper bound in code. This matches the empty maximum in the Range
					// attribute. Percentages and fixed amounts share this one field, so no 100%
					// cap is applied here.
					if (this.EmployerPercentageOrAmountToDeduct < 0)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a minimum value of {0}.", 0),
								"EmployerPercentageOrAmountToDeduct",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("EmployeePercentageOrAmountToDeduct"))
            {
				if (this.EmployeePercentageOrAmountToDeduct != null)
				{
					if (this.EmployeePercentageOrAmountToDeduct < 0)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a minimum value of {0}.", 0),
								"EmployeePercentageOrAmountToDeduct",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("SCONReference"))
            {
				if (!String.IsNullOrEmpty(this.SCONReference))
				{
					// The limit is 9 characters, the tightest of the string rules here.
					if (this.SCONReference.Length > 9)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a maximum length of {0}.", 9),
								"SCONReference",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			// The lower and upper earnings limits are checked only for being non-negative, one
			// field at a time. Lower is never compared with upper, so lower 500 with upper 100
			// passes.
			if(validationContext.ShouldValidate("EmployerLowerEarnings"))
            {
				if (this.EmployerLowerEarnings != null)
				{
					if (this.EmployerLowerEarnings < 0)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a minimum value of {0}.", 0),
								"EmployerLowerEarnings",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("EmployerUpperEarnings"))
            {
				if (this.EmployerUpperEarnings != null)
				{
					if (this.EmployerUpperEarnings < 0)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a minimum value of {0}.", 0),
								"EmployerUpperEarnings",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("EmployeeLowerEarnings"))
            {
				if (this.EmployeeLowerEarnings != null)
				{
					if (this.EmployeeLowerEarnings < 0)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a minimum value of {0}.", 0),
								"EmployeeLowerEarnings",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("EmployeeUpperEarnings"))
            {
				if (this.EmployeeUpperEarnings != null)
				{
					if (this.EmployeeUpperEarnings < 0)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a minimum value of {0}.", 0),
								"EmployeeUpperEarnings",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("ProviderName"))
            {
				if (!String.IsNullOrEmpty(this.ProviderName))
				{
					if (this.ProviderName.Length > 30)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a maximum length of {0}.", 30),
								"ProviderName",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("ProviderContactName"))
            {
				if (!String.IsNullOrEmpty(this.ProviderContactName))
				{
					if (this.ProviderContactName.Length > 50)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a maximum length of {0}.", 50),
								"ProviderContactName",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("ProviderSortCode"))
            {
				if (!String.IsNullOrEmpty(this.ProviderSortCode))
				{
					// The limit of 8 fits the "00-00-00" format of the default. The format itself
					// is not checked, only the length.
					if (this.ProviderSortCode.Length > 8)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a maximum length of {0}.", 8),
								"ProviderSortCode",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("ProviderRollNumber"))
            {
				if (!String.IsNullOrEmpty(this.ProviderRollNumber))
				{
					if (this.ProviderRollNumber.Length > 30)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a maximum length of {0}.", 30),
								"ProviderRollNumber",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("ProviderAccountType"))
            {
				if (!String.IsNullOrEmpty(this.ProviderAccountType))
				{
					if (this.ProviderAccountType.Length > 30)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a maximum length of {0}.", 30),
								"ProviderAccountType",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			// Minimums and maximums are each checked only for being non-negative. A minimum above
			// its maximum, such as 50 and 10, is not reported here.
			if(validationContext.ShouldValidate("EmployeeMinimum"))
            {
				if (this.EmployeeMinimum != null)
				{
					if (this.EmployeeMinimum < 0)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a minimum value of {0}.", 0),
								"EmployeeMinimum",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("EmployeeMaximum"))
            {
				if (this.EmployeeMaximum != null)
				{
					if (this.EmployeeMaximum < 0)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a minimum value of {0}.", 0),
								"EmployeeMaximum",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("EmployerMinimum"))
            {
				if (this.EmployerMinimum != null)
				{
					if (this.EmployerMinimum < 0)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a minimum value of {0}.", 0),
								"EmployerMinimum",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("EmployerMaximum"))
            {
				if (this.EmployerMaximum != null)
				{
					if (this.EmployerMaximum < 0)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a minimum value of {0}.", 0),
								"EmployerMaximum",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("PaymentMethod"))
            {
				if (!String.IsNullOrEmpty(this.PaymentMethod))
				{
					if (this.PaymentMethod.Length > 30)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a maximum length of {0}.", 30),
								"PaymentMethod",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("ProvidersReference"))
            {
				if (!String.IsNullOrEmpty(this.ProvidersReference))
				{
					// ProvidersReference and SchemeReference share a limit of 25.
					if (this.ProvidersReference.Length > 25)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a maximum length of {0}.", 25),
								"ProvidersReference",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("SchemeReference"))
            {
				if (!String.IsNullOrEmpty(this.SchemeReference))
				{
					if (this.SchemeReference.Length > 25)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a maximum length of {0}.", 25),
								"SchemeReference",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("AdministratorName"))
            {
				if (!String.IsNullOrEmpty(this.AdministratorName))
				{
					if (this.AdministratorName.Length > 30)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a maximum length of {0}.", 30),
								"AdministratorName",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			if(validationContext.ShouldValidate("Provider"))
            {
				if (!String.IsNullOrEmpty(this.Provider))
				{
					// Provider allows 50 characters, more than the 30 allowed for ProviderName.
					if (this.Provider.Length > 50)
					{
						yield return new ValidationResult
							(
								string.Format("This field has a maximum length of {0}.", 50),
								"Provider",
								this.UID,
								this.Parent
							);
					}				
				}
			}
			
			#endregion
			
			#region method call to entity validator
			
			// Runs after the hand-written rules, so these results always come after the field
			// results. Breaking out of the outer enumeration early also skips this step.
			foreach (ValidationResult result in EntityValidator.Validate<PensionSchemeEntity>(this, validationContext))
			{
				yield return result;
			}
			
			#endregion
        }

		#endregion

		#region public methods

		/// <summary>
		/// Copies every scalar property but not UID or Parent. The clone keeps the fresh
		/// identifiers its constructor made, so it compares as a new, unsaved record.
		/// </summary>
		public virtual object Clone()
		{
			// The object initializer runs after the constructor. Every default set there is
			// overwritten by the source value, including nulls.
			PensionSchemeEntity clone = new PensionSchemeEntity
			{
				PensionDescription = this.PensionDescription,
				IsEmployerDeductionPercentageOrAmount = this.IsEmployerDeductionPercentageOrAmount,
				EmployerPercentageOrAmountToDeduct = this.EmployerPercentageOrAmountToDeduct,
				EmployerRebate = this.EmployerRebate,
				EmployerLimit = this.EmployerLimit,
				EmployerTotal = this.EmployerTotal,
				EmployerSSP = this.EmployerSSP,
				EmployerSMP = this.EmployerSMP,
				EmployerSAP = this.EmployerSAP,
				EmployerSPP = this.EmployerSPP,
				EmployerRelief = this.EmployerRelief,
				IsEmployeeDeductionPercentageOrAmount = this.IsEmployeeDeductionPercentageOrAmount,
				EmployeePercentageOrAmountToDeduct = this.EmployeePercentageOrAmountToDeduct,
				EmployeeRebate = this.EmployeeRebate,
				EmployeeLimit = this.EmployeeLimit,
				EmployeeTotal = this.EmployeeTotal,
				EmployeeSSP = this.EmployeeSSP,
				EmployeeSMP = this.EmployeeSMP,
				EmployeeSAP = this.EmployeeSAP,
				EmployeeSPP = this.EmployeeSPP,
				EmployeeRelief = this.EmployeeRelief,
				SCONReference = this.SCONReference,
				EmployerLowerEarnings = this.EmployerLowerEarnings,
				EmployerUpperEarnings = this.EmployerUpperEarnings,
				EmployeeLowerEarnings = this.EmployeeLowerEarnings,
				EmployeeUpperEarnings = this.EmployeeUpperEarnings,
				EmployerBandOption = this.EmployerBandOption,
				EmployeeBandOption = this.EmployeeBandOption,
				PensionType = this.PensionType,
				ProviderName = this.ProviderName,
				ProviderContactName = this.ProviderContactName,
				ProviderSortCode = this.ProviderSortCode,
				ProviderBankAccountNumber = this.ProviderBankAccountNumber,
				ProviderRollNumber = this.ProviderRollNumber,
				ProviderAccountType = this.ProviderAccountType,
				EmployeeMinimum = this.EmployeeMinimum,
				EmployeeMaximum = this.EmployeeMaximum,
				EmployerMinimum = this.EmployerMinimum,
				EmployerMaximum = this.EmployerMaximum,
				PaymentMethod = this.PaymentMethod,
				ProvidersReference = this.ProvidersReference,
				SchemeReference = this.SchemeReference,
				MinimumEmploymentPeriod = this.MinimumEmploymentPeriod,
				AdministratorName = this.AdministratorName,
				SalarySacrifice = this.SalarySacrifice,
				QualifyingScheme = this.QualifyingScheme,
				UseQualifyingEarnings = this.UseQualifyingEarnings,
				ContractBased = this.ContractBased,
				AEProvider = this.AEProvider,
				EmployerShPPFlag = this.EmployerShPPFlag,
				EmployeeShPPFlag = this.EmployeeShPPFlag,
				Provider = this.Provider,
				EmployerSPBPFlag = this.EmployerSPBPFlag,
				EmployeeSPBPFlag = this.EmployeeSPBPFlag
			};

			// Each nested entity is copied through Entity.NestedClone into the clone's own
			// instance. The clone then holds separate nested objects, not shared references, with
			// the true argument applied.
			clone.ProviderAddress = Entity.NestedClone(clone.ProviderAddress, this.ProviderAddress, true);
			clone.ProviderContactDetails = Entity.NestedClone(clone.ProviderContactDetails, this.ProviderContactDetails, true);
			clone.AdministratorContactDetails = Entity.NestedClone(clone.AdministratorContactDetails, this.AdministratorContactDetails, true);

			return clone;
		}

		#endregion

		#region hash code methods

		/// <summary>
		/// The hash covers the same scalar properties that Clone copies. The identifiers and the
		/// nested address and contact entities are excluded, so a clone hashes the same as its
		/// source.
		/// </summary>
		public override int GetHashCode()
		{
			// The fixed seed of 37 makes the result depend only on the property values and the
			// order they are hashed in. Reordering the calls changes every stored hash.
			int hashCode = 37;

			Entity.Hash(ref hashCode, this.PensionDescription);
			Entity.Hash(ref hashCode, this.IsEmployerDeductionPercentageOrAmount);
			Entity.Hash(ref hashCode, this.EmployerPercentageOrAmountToDeduct);
			Entity.Hash(ref hashCode, this.EmployerRebate);
			Entity.Hash(ref hashCode, this.EmployerLimit);
			Entity.Hash(ref hashCode, this.EmployerTotal);
			Entity.Hash(ref hashCode, this.EmployerSSP);
			Entity.Hash(ref hashCode, this.EmployerSMP);
			Entity.Hash(ref hashCode, this.EmployerSAP);
			Entity.Hash(ref hashCode, this.EmployerSPP);
			Entity.Hash(ref hashCode, this.EmployerRelief);
			Entity.Hash(ref hashCode, this.IsEmployeeDeductionPercentageOrAmount);
			Entity.Hash(ref hashCode, this.EmployeePercentageOrAmountToDeduct);
			Entity.Hash(ref hashCode, this.EmployeeRebate);
			Entity.Hash(ref hashCode, this.EmployeeLimit);
			Entity.Hash(ref hashCode, this.EmployeeTotal);
			Entity.Hash(ref hashCode, this.EmployeeSSP);
			Entity.Hash(ref hashCode, this.EmployeeSMP);
			Entity.Hash(ref hashCode, this.EmployeeSAP);
			Entity.Hash(ref hashCode, this.EmployeeSPP);
			Entity.Hash(ref hashCode, this.EmployeeRelief);
			Entity.Hash(ref hashCode, this.SCONReference);
			Entity.Hash(ref hashCode, this.EmployerLowerEarnings);
			Entity.Hash(ref hashCode, this.EmployerUpperEarnings);
			Entity.Hash(ref hashCode, this.EmployeeLowerEarnings);
			Entity.Hash(ref hashCode, this.EmployeeUpperEarnings);
			Entity.Hash(ref hashCode, this.EmployerBandOption);
			Entity.Hash(ref hashCode, this.EmployeeBandOption);
			Entity.Hash(ref hashCode, this.PensionType);
			Entity.Hash(ref hashCode, this.ProviderName);
			Entity.Hash(ref hashCode, this.ProviderContactName);
			Entity.Hash(ref hashCode, this.ProviderSortCode);
			Entity.Hash(ref hashCode, this.ProviderBankAccountNumber);
			Entity.Hash(ref hashCode, this.ProviderRollNumber);
			Entity.Hash(ref hashCode, this.ProviderAccountType);
			Entity.Hash(ref hashCode, this.EmployeeMinimum);
			Entity.Hash(ref hashCode, this.EmployeeMaximum);
			Entity.Hash(ref hashCode, this.EmployerMinimum);
			Entity.Hash(ref hashCode, this.EmployerMaximum);
			Entity.Hash(ref hashCode, this.PaymentMethod);
			Entity.Hash(ref hashCode, this.ProvidersReference);
			Entity.Hash(ref hashCode, this.SchemeReference);
			Entity.Hash(ref hashCode, this.MinimumEmploymentPeriod);
			Entity.Hash(ref hashCode, this.AdministratorName);
			Entity.Hash(ref hashCode, this.SalarySacrifice);
			Entity.Hash(ref hashCode, this.QualifyingScheme);
			Entity.Hash(ref hashCode, this.UseQualifyingEarnings);
			Entity.Hash(ref hashCode, this.ContractBased);
			// AEProvider is included so that changing the auto-enrolment provider changes the
			// hash.
			Entity.Hash(ref hashCode, this.AEProvider);
			Entity.Hash(ref hashCode, this.EmployerShPPFlag);
			Entity.Hash(ref hashCode, this.EmployeeShPPFlag);
			Entity.Hash(ref hashCode, this.Provider);
			Entity.Hash(ref hashCode, this.EmployerSPBPFlag);
			Entity.Hash(ref hashCode, this.EmployeeSPBPFlag);

			return hashCode;
		}

		#endregion

		#region class properties + methods

		/// <summary>
		/// Class property for entity ProviderAddress.
		/// <br/>
		/// The Address of the Pension Provider.
		/// </summary>
		public virtual AddressEntity ProviderAddress { get; set; }

		/// <summary>
		/// Class property for entity ProviderContactDetails.
		/// <br/>
		/// Contact Details.
		/// </summary>
		public virtual ContactDetailsEntity ProviderContactDetails { get; set; }

		/// <summary>
		/// Class property for entity AdministratorContactDetails.
		/// <br/>
		/// Contact Details.
		/// </summary>
		public virtual ContactDetailsEntity AdministratorContactDetails { get; set; }

		/// <summary>
		/// Class property for entity PensionDescription.
		/// <br/>
		/// The Pension Scheme Description.
		/// </summary>
		[StringLength(30, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("PensionDescription")]
		public virtual string PensionDescription { get; set; }

		/// <summary>
		/// Class property for entity IsEmployerDeductionPercentageOrAmount.
		/// <br/>
		/// An indicator for either percentage or amount.
		/// </summary>
		[AccessColumnSource("EmployerPercFixFlag")]
		public virtual PensionContributionType IsEmployerDeductionPercentageOrAmount { get; set; }

		/// <summary>
		/// Class property for entity EmployerPercentageOrAmountToDeduct.
		/// <br/>
		/// The Percentage or the amount to be deducted.
		/// </summary>
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployerPercFix")]
		public virtual double? EmployerPercentageOrAmountToDeduct { get; set; }

		/// <summary>
		/// Class property for entity EmployerRebate.
		/// <br/>
		/// Deduct as a rebate.
		/// </summary>
		[AccessColumnSource("EmployerRebateFlag")]
		public virtual bool EmployerRebate { get; set; }

		/// <summary>
		/// Class property for entity EmployerLimit.
		/// <br/>
		/// Deduct within PAYE limits.
		/// </summary>
		[AccessColumnSource("EmployerLimitFlag")]
		public virtual bool EmployerLimit { get; set; }

		/// <summary>
		/// Class property for entity EmployerTotal.
		/// <br/>
		/// Treat total payment as one amount.
		/// </summary>
		[AccessColumnSource("EmployerTotalFlag")]
		public virtual bool EmployerTotal { get; set; }

		/// <summary>
		/// Class property for entity EmployerSSP.
		/// <br/>
		/// Deduct before Statutory Sick Pay.
		/// </summary>
		[AccessColumnSource("EmployerSSPFlag")]
		public virtual bool EmployerSSP { get; set; }

		/// <summary>
		/// Class property for entity EmployerSMP.
		/// <br/>
		/// Deduct before Statutory Maternity Pay.
		/// </summary>
		[AccessColumnSource("EmployerSMPFlag")]
		public virtual bool EmployerSMP { get; set; }

		/// <summary>
		/// Class property for entity EmployerSAP.
		/// <br/>
		/// Deduct before Statutory Adoption Pay.
		/// </summary>
		[AccessColumnSource("EmployerSAPFlag")]
		public virtual bool EmployerSAP { get; set; }

		/// <summary>
		/// Class property for entity EmployerSPP.
		/// <br/>
		/// Deduct before Statutory Paternity Pay.
		/// </summary>
		[AccessColumnSource("EmployerSPPFlag")]
		public virtual bool EmployerSPP { get; set; }

		/// <summary>
		/// Class property for entity EmployerRelief.
		/// <br/>
		/// Employers Relief.
		/// </summary>
		[AccessColumnSource("EmployerReliefFlag")]
		public virtual bool EmployerRelief { get; set; }

		/// <summary>
		/// Class property for entity IsEmployeeDeductionPercentageOrAmount.
		/// <br/>
		/// An indicator for either percentage or amount.
		/// </summary>
		[AccessColumnSource("EmployeePercFixFlag")]
		public virtual PensionContributionType IsEmployeeDeductionPercentageOrAmount { get; set; }

		/// <summary>
		/// Class property for entity EmployeePercentageOrAmountToDeduct.
		/// <br/>
		/// The Percentage or the amount to be deducted.
		/// </summary>
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployeePercFix")]
		public virtual double? EmployeePercentageOrAmountToDeduct { get; set; }

		/// <summary>
		/// Class property for entity EmployeeRebate.
		/// <br/>
		/// Deduct as a rebate.
		/// </summary>
		[AccessColumnSource("EmployeeRebateFlag")]
		public virtual bool EmployeeRebate { get; set; }

		/// <summary>
		/// Class property for entity EmployeeLimit.
		/// <br/>
		/// Deduct within PAYE limits.
		/// </summary>
		[AccessColumnSource("EmployeeLimitFlag")]
		public virtual bool EmployeeLimit { get; set; }

		/// <summary>
		/// Class property for entity EmployeeTotal.
		/// <br/>
		/// Treat total payment as one amount.
		/// </summary>
		[AccessColumnSource("EmployeeTotalFlag")]
		public virtual bool EmployeeTotal { get; set; }

		/// <summary>
		/// Class property for entity EmployeeSSP.
		/// <br/>
		/// Deduct before Statutory Sick Pay.
		/// </summary>
		[AccessColumnSource("EmployeeSSPFlag")]
		public virtual bool EmployeeSSP { get; set; }

		/// <summary>
		/// Class property for entity EmployeeSMP.
		/// <br/>
		/// Deduct before Statutory Maternity Pay.
		/// </summary>
		[AccessColumnSource("EmployeeSMPFlag")]
		public virtual bool EmployeeSMP { get; set; }

		/// <summary>
		/// Class property for entity EmployeeSAP.
		/// <br/>
		/// Deduct before Statutory Adoption Pay.
		/// </summary>
		[AccessColumnSource("EmployeeSAPFlag")]
		public virtual bool EmployeeSAP { get; set; }

		/// <summary>
		/// Class property for entity EmployeeSPP.
		/// <br/>
		/// Deduct before Statutory Paternity Pay.
		/// </summary>
		[AccessColumnSource("EmployeeSPPFlag")]
		public virtual bool EmployeeSPP { get; set; }

		/// <summary>
		/// Class property for entity EmployeeRelief.
		/// <br/>
		/// Employees Relief.
		/// </summary>
		[AccessColumnSource("EmployeeReliefFlag")]
		public virtual bool EmployeeRelief { get; set; }

		/// <summary>
		/// Class property for entity SCONReference.
		/// <br/>
		/// S Staff scheme number from Inland Revenue for CIS Pension Schemes.
		/// </summary>
		[StringLength(9, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("SCONRef")]
		public virtual string SCONReference { get; set; }

		/// <summary>
		/// Class property for entity EmployerLowerEarnings.
		/// <br/>
		/// The Pension Scheme Lower Earnings for the Employer.
		/// </summary>
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployerLowerEarnings")]
		public virtual double? EmployerLowerEarnings { get; set; }

		/// <summary>
		/// Class property for entity EmployerUpperEarnings.
		/// <br/>
		/// The Pension Scheme Upper Earnings for the Employer.
		/// </summary>
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployerUpperEarnings")]
		public virtual double? EmployerUpperEarnings { get; set; }

		/// <summary>
		/// Class property for entity EmployeeLowerEarnings.
		/// <br/>
		/// The Pension Scheme Lower Earnings for the Employee.
		/// </summary>
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployeeLowerEarnings")]
		public virtual double? EmployeeLowerEarnings { get; set; }

		/// <summary>
		/// Class property for entity EmployeeUpperEarnings.
		/// <br/>
		/// The Pension Scheme Upper Earnings for the Employee.
		/// </summary>
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployeeUpperEarnings")]
		public virtual double? EmployeeUpperEarnings { get; set; }

		/// <summary>
		/// Class property for entity EmployerBandOption.
		/// <br/>
		/// Deduct on amounts over Lower Earnings, Upper Earnings, or, Both.
		/// </summary>
		[AccessColumnSource("EmployerBandOption")]
		public virtual PensionBandType EmployerBandOption { get; set; }

		/// <summary>
		/// Class property for entity EmployeeBandOption.
		/// <br/>
		/// Deduct on amounts over Lower Earnings, Upper Earnings, or, Both.
		/// </summary>
		[AccessColumnSource("EmployeeBandOption")]
		public virtual PensionBandType EmployeeBandOption { get; set; }

		/// <summary>
		/// Class property for entity PensionType.
		/// <br/>
		/// Type of pension scheme - Occupational / CIS.
		/// </summary>
		[AccessColumnSource("PensionType")]
		public virtual PensionTypes PensionType { get; set; }

		/// <summary>
		/// Class property for entity ProviderName.
		/// <br/>
		/// The Pension Provider Name.
		/// </summary>
		[StringLength(30, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("ProviderName")]
		public virtual string ProviderName { get; set; }

		/// <summary>
		/// Class property for entity ProviderContactName.
		/// <br/>
		/// The Pension Provider Contact Name.
		/// </summary>
		[StringLength(50, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("ProviderContact")]
		public virtual string ProviderContactName { get; set; }

		/// <summary>
		/// Class property for entity ProviderSortCode.
		/// <br/>
		/// The Pension Providers Account Sort Code.
		/// </summary>
		[StringLength(8, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("ProviderSortCode")]
		public virtual string ProviderSortCode { get; set; }

		/// <summary>
		/// Class property for entity ProviderBankAccountNumber.
		/// <br/>
		/// The Pension Provider Account Number.
		/// </summary>
		[AccessColumnSource("ProviderAccNumber")]
		public virtual string ProviderBankAccountNumber { get; set; }

		/// <summary>
		/// Class property for entity ProviderRollNumber.
		/// <br/>
		/// The Pension Provider Roll Number.
		/// </summary>
		[StringLength(30, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("ProviderRollNumber")]
		public virtual string ProviderRollNumber { get; set; }

		/// <summary>
		/// Class property for entity ProviderAccountType.
		/// <br/>
		/// The Pension Providers Account Type.
		/// </summary>
		[StringLength(30, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("ProviderAccType")]
		public virtual string ProviderAccountType { get; set; }

		/// <summary>
		/// Class property for entity EmployeeMinimum.
		/// <br/>
		/// The Employee's minimum pension contribution.
		/// </summary>
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployeeMinimum")]
		public virtual double? EmployeeMinimum { get; set; }

		/// <summary>
		/// Class property for entity EmployeeMaximum.
		/// <br/>
		/// The Employee's maximum pension contribution.
		/// </summary>
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployeeMaximum")]
		public virtual double? EmployeeMaximum { get; set; }

		/// <summary>
		/// Class property for entity EmployerMinimum.
		/// <br/>
		/// The Employer's minimum pension contribution.
		/// </summary>
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployerMinimum")]
		public virtual double? EmployerMinimum { get; set; }

		/// <summary>
		/// Class property for entity EmployerMaximum.
		/// <br/>
		/// The Employer's maximum pension contribution.
		/// </summary>
		[Range(typeof(double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployerMaximum")]
		public virtual double? EmployerMaximum { get; set; }

		/// <summary>
		/// Class property for entity PaymentMethod.
		/// <br/>
		/// The Payment method that is preferred by the company.
		/// </summary>
		[StringLength(30, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("PaymentMethod")]
		public virtual string PaymentMethod { get; set; }

		/// <summary>
		/// Class property for entity ProvidersReference.
		/// <br/>
		/// The Provider's Reference.
		/// </summary>
		[Audit(AuditAreas.Payroll, AuditableField = true)]
		[StringLength(25, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("ProvidersRef")]
		public virtual string ProvidersReference { get; set; }

		/// <summary>
		/// Class property for entity SchemeReference.
		/// <br/>
		/// The Scheme Reference.
		/// </summary>
		[StringLength(25, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("SchemeRef")]
		public virtual string SchemeReference { get; set; }

		/// <summary>
		/// Class property for entity MinimumEmploymentPeriod.
		/// <br/>
		/// The Minimum Employment Period.
		/// </summary>
		[AccessColumnSource("MinEmploymentPeriod")]
		public virtual short? MinimumEmploymentPeriod { get; set; }

		/// <summary>
		/// Class property for entity AdministratorName.
		/// <br/>
		/// The Administrator's Name.
		/// </summary>
		[StringLength(30, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("AdministratorName")]
		public virtual string AdministratorName { get; set; }

		/// <summary>
		/// Class property for entity SalarySacrifice.
		/// <br/>
		/// Salary Sacrifice.
		/// </summary>
		[AccessColumnSource("SalarySacrifice")]
		public virtual bool SalarySacrifice { get; set; }

		/// <summary>
		/// Class property for entity QualifyingScheme.
		/// <br/>
		/// Indicates whether the pension scheme is a qualifying scheme.
		/// </summary>
		[Audit(AuditAreas.Payroll, AuditableField = true)]
		[AccessColumnSource("QualifyingScheme")]
		public virtual bool QualifyingScheme { get; set; }

		/// <summary>
		/// Class property for entity UseQualifyingEarnings.
		/// <br/>
		/// Use Qualifying Earnings.
		/// </summary>
		[Audit(AuditAreas.Payroll, AuditableField = true)]
		[AccessColumnSource("UseQualifyingEarnings")]
		public virtual bool UseQualifyingEarnings { get; set; }

		/// <summary>
		/// Class property for entity ContractBased.
		/// <br/>
		/// Contract Based.
		/// </summary>
		[AccessColumnSource("ContractBased")]
		public virtual bool ContractBased { get; set; }

		/// <summary>
		/// Class property for entity AEProvider.
		/// <br/>
		/// AE Provider.
		/// </summary>
		[Audit(AuditAreas.Payroll, AuditableField = true)]
		[AccessColumnSource("AEProvider")]
		public virtual AEProvider AEProvider { get; set; }

		/// <summary>
		/// Class property for entity EmployerShPPFlag.
		/// <br/>
		/// indicates whether the Employer payment should exclude Shared Parental Pay.
		/// </summary>
		[AccessColumnSource("EmployerShPPFlag")]
		public virtual bool EmployerShPPFlag { get; set; }

		/// <summary>
		/// Class property for entity EmployeeShPPFlag.
		/// <br/>
		/// indicates whether the Employee payment should exclude Shared Parental Pay.
		/// </summary>
		[AccessColumnSource("EmployeeShPPFlag")]
		public virtual bool EmployeeShPPFlag { get; set; }

		/// <summary>
		/// Class property for entity Provider.
		/// <br/>
		/// The Pension Provider.
		/// </summary>
		[StringLength(50, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("Provider")]
		public virtual string Provider { get; set; }

		/// <summary>
		/// Class property for entity EmployerSPBPFlag.
		/// <br/>
		/// Indicates if the employer pay should exclude Shared Parental Bereavement Payments.
		/// </summary>
		[AccessColumnSource("EmployerSPBPFlag")]
		public virtual bool EmployerSPBPFlag { get; set; }

		/// <summary>
		/// Class property for entity EmployeeSPBPFlag.
		/// <br/>
		/// Indicates if employee pay should exclude Shared Parental Bereavement Payments.
		/// </summary>
		[AccessColumnSource("EmployeeSPBPFlag")]
		public virtual bool EmployeeSPBPFlag { get; set; }

		#endregion
	}
	#endregion
}
