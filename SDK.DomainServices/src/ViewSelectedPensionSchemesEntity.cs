/*
 * Maps one row of the view_selectedpensionschemes source onto an entity that carries a pension
 * scheme's settings: employer and employee contribution settings, earnings bands, limits, provider
 * contact and bank details, and administrator details. Each property is tied to its column by
 * AccessColumnSource. The row is keyed by a ViewSelectedPensionSchemesIdentifier that holds no key
 * values, and it sits under a CompanyIdentifier parent. The constructor seeds defaults, and
 * Validate checks the identifier before handing the entity to EntityValidator. Clone copies every
 * mapped property into a new instance, and GetHashCode folds that same set of properties into one
 * value.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;

namespace SDK.DomainServices
{      
    /// <summary>
    /// Binds the class to the view_selectedpensionschemes source. Through MetadataType,
    /// ViewSelectedPensionSchemesEntityMetadata can add data annotation attributes to these
    /// properties by declaring properties with matching names.
    /// </summary>
    [AccessTableSource("view_selectedpensionschemes")]
    [MetadataType(typeof(ViewSelectedPensionSchemesEntityMetadata))]
	public class ViewSelectedPensionSchemesEntity: IDomainEntity
	{
		/// <summary>
		/// Created with the instance, so UID is non-null unless null is assigned to it. Clone does
		/// not copy it, so a clone keeps the identifier created here.
		/// </summary>
		private ViewSelectedPensionSchemesIdentifier uid = new ViewSelectedPensionSchemesIdentifier();
		/// <summary>
		/// Created with the instance and never reassigned in this class, so Parent returns a
		/// non-null CompanyIdentifier from construction on.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();

		public virtual IIdentifier UID
		{
			get{return uid;}
			// Casts the assigned value, so assigning any other IIdentifier type throws
			// InvalidCastException. Assigning null stores null, and Validate then reports the
			// missing UID.
			set{uid = (ViewSelectedPensionSchemesIdentifier)value;}
		}

		public virtual IParentIdentifier Parent
		{
			get{return parent;}
			set
			{
				if (uid is null) 
				{uid = new ViewSelectedPensionSchemesIdentifier();}
			}
		}

		/// <summary>
		/// Indicates whether this Entity has a parent.
		/// </summary>
		public virtual bool HasParent
		{
			// Fixed at true, which agrees with ParentIdentityType naming CompanyIdentifier.
			get	{return true;}
		}

		/// <summary>
		/// Reports the type that UID holds; it must stay in step with the cast in the UID setter.
		/// </summary>
		public virtual Type IdentityType 
		{
			get {return typeof(ViewSelectedPensionSchemesIdentifier);} 
		}

		public virtual Type ParentIdentityType
		{
			get	{return typeof(CompanyIdentifier);}
		}

        /// <summary>
        /// Seeds the non-nullable fields and most numeric and selection fields. PensionReference,
        /// the percentage or fixed amounts, earnings bands, band options, minimums, maximums and
        /// MinEmploymentPeriod start at 0, both PercFixFlag values start at "Fixed Amount", and
        /// ProviderAccType starts at "Bank Account". Anything not set here, such as
        /// PensionDescription, PensionType, the provider address fields and the int? flag columns,
        /// starts as null.
        /// </summary>
        public ViewSelectedPensionSchemesEntity() : base() 
		{ 
			this.PensionReference = (short)0;
			this.EmployerPercFixFlag = "Fixed Amount";
			this.EmployerPercFix = 0d;
			this.EmployerRebateFlag = false;
			this.EmployeePercFixFlag = "Fixed Amount";
			this.EmployeePercFix = 0d;
			this.EmployerLowerEarnings = 0d;
			this.EmployerUpperEarnings = 0d;
			this.EmployeeLowerEarnings = 0d;
			this.EmployeeUpperEarnings = 0d;
			this.EmployerBandOption = (short)0;
			this.EmployeeBandOption = (short)0;
			this.ProviderAccType = "Bank Account";
			this.EmployeeMinimum = 0d;
			this.EmployeeMaximum = 0d;
			this.EmployerMinimum = 0d;
			this.EmployerMaximum = 0d;
			this.MinEmploymentPeriod = (short)0;
			this.QualifyingScheme = false;
			this.UseQualifyingEarnings = false;
		}

		/// <summary>
		/// Runs lazily as an iterator, so nothing is checked until the caller enumerates the
		/// results. A null UID yields one ValidationResult naming UID first, and checking then goes
		/// on with EntityValidator, so a single call can return the UID error together with
		/// whatever EntityValidator reports.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{    
			if (this.UID is null)
				yield return new ValidationResult("This entity must have a UID.", nameof(UID), this.UID, this.Parent);

			foreach (var result in EntityValidator.Validate(this, validationContext))
				yield return result;
		}

		[AccessColumnSource("PensionReference")]
		public virtual short PensionReference { get; set; }

		[AccessColumnSource("PensionDescription")]
		public virtual string PensionDescription { get; set; }

		[AccessColumnSource("EmployerPercFixFlag")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string EmployerPercFixFlag { get; set; }

		[AccessColumnSource("EmployerPercFix")]
		public virtual double? EmployerPercFix { get; set; }

		[AccessColumnSource("EmployerRebateFlag")]
		public virtual bool EmployerRebateFlag { get; set; }

		/// <summary>
		/// The employer flag columns from here to EmployerReliefFlag are int? rather than bool, so
		/// they can hold null or any integer. EmployerRebateFlag, above, is the only employer flag
		/// that is a plain bool.
		/// </summary>
		[AccessColumnSource("EmployerLimitFlag")]
		public virtual int? EmployerLimitFlag { get; set; }

		[AccessColumnSource("EmployerTotalFlag")]
		public virtual int? EmployerTotalFlag { get; set; }

		[AccessColumnSource("EmployerSSPFlag")]
		public virtual int? EmployerSSPFlag { get; set; }

		[AccessColumnSource("EmployerSMPFlag")]
		public virtual int? EmployerSMPFlag { get; set; }

		[AccessColumnSource("EmployerSAPFlag")]
		public virtual int? EmployerSAPFlag { get; set; }

		[AccessColumnSource("EmployerSPPFlag")]
		public virtual int? EmployerSPPFlag { get; set; }

		[AccessColumnSource("EmployerReliefFlag")]
		public virtual int? EmployerReliefFlag { get; set; }

		[AccessColumnSource("EmployeePercFixFlag")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string EmployeePercFixFlag { get; set; }

		[AccessColumnSource("EmployeePercFix")]
		public virtual double? EmployeePercFix { get; set; }

		/// <summary>
		/// Unlike EmployerRebateFlag, which is a bool defaulted to false, this rebate flag is an
		/// int? and a new instance leaves it null.
		/// </summary>
		[AccessColumnSource("EmployeeRebateFlag")]
		public virtual int? EmployeeRebateFlag { get; set; }

		[AccessColumnSource("EmployeeLimitFlag")]
		public virtual int? EmployeeLimitFlag { get; set; }

		[AccessColumnSource("EmployeeTotalFlag")]
		public virtual int? EmployeeTotalFlag { get; set; }

		[AccessColumnSource("EmployeeSSPFlag")]
		public virtual int? EmployeeSSPFlag { get; set; }

		[AccessColumnSource("EmployeeSMPFlag")]
		public virtual int? EmployeeSMPFlag { get; set; }

		[AccessColumnSource("EmployeeSAPFlag")]
		public virtual int? EmployeeSAPFlag { get; set; }

		[AccessColumnSource("EmployeeSPPFlag")]
		public virtual int? EmployeeSPPFlag { get; set; }

		[AccessColumnSource("EmployeeReliefFlag")]
		public virtual int? EmployeeReliefFlag { get; set; }

		[AccessColumnSource("SCONRef")]
		public virtual string SCONRef { get; set; }

		/// <summary>
		/// The four earnings band limits are nullable even though the constructor sets each of them
		/// to 0, so a new instance reads 0, but null can be assigned afterwards.
		/// </summary>
		[AccessColumnSource("EmployerLowerEarnings")]
		public virtual double? EmployerLowerEarnings { get; set; }

		[AccessColumnSource("EmployerUpperEarnings")]
		public virtual double? EmployerUpperEarnings { get; set; }

		[AccessColumnSource("EmployeeLowerEarnings")]
		public virtual double? EmployeeLowerEarnings { get; set; }

		[AccessColumnSource("EmployeeUpperEarnings")]
		public virtual double? EmployeeUpperEarnings { get; set; }

		[AccessColumnSource("EmployerBandOption")]
		public virtual short? EmployerBandOption { get; set; }

		[AccessColumnSource("EmployeeBandOption")]
		public virtual short? EmployeeBandOption { get; set; }

		[AccessColumnSource("ProviderName")]
		public virtual string ProviderName { get; set; }

		[AccessColumnSource("ProviderAddress1")]
		public virtual string ProviderAddress1 { get; set; }

		[AccessColumnSource("ProviderAddress2")]
		public virtual string ProviderAddress2 { get; set; }

		[AccessColumnSource("ProviderAddress3")]
		public virtual string ProviderAddress3 { get; set; }

		[AccessColumnSource("ProviderAddress4")]
		public virtual string ProviderAddress4 { get; set; }

		[AccessColumnSource("ProviderAddress5")]
		public virtual string ProviderAddress5 { get; set; }

		[AccessColumnSource("ProviderPostcode")]
		public virtual string ProviderPostcode { get; set; }

		[AccessColumnSource("ProviderTelephone")]
		public virtual string ProviderTelephone { get; set; }

		[AccessColumnSource("ProviderFax")]
		public virtual string ProviderFax { get; set; }

		[AccessColumnSource("ProviderEmail")]
		public virtual string ProviderEmail { get; set; }

		[AccessColumnSource("ProviderContact")]
		public virtual string ProviderContact { get; set; }

		[AccessColumnSource("ProviderSortCode")]
		public virtual string ProviderSortCode { get; set; }

		[AccessColumnSource("ProviderAccNumber")]
		public virtual string ProviderAccNumber { get; set; }

		[AccessColumnSource("ProviderRollNumber")]
		public virtual string ProviderRollNumber { get; set; }

		[AccessColumnSource("ProviderAccType")]
		public virtual string ProviderAccType { get; set; }

		[AccessColumnSource("EmployeeMinimum")]
		public virtual double? EmployeeMinimum { get; set; }

		[AccessColumnSource("EmployeeMaximum")]
		public virtual double? EmployeeMaximum { get; set; }

		[AccessColumnSource("EmployerMinimum")]
		public virtual double? EmployerMinimum { get; set; }

		[AccessColumnSource("EmployerMaximum")]
		public virtual double? EmployerMaximum { get; set; }

		[AccessColumnSource("PaymentMethod")]
		public virtual string PaymentMethod { get; set; }

		[AccessColumnSource("ProvidersRef")]
		public virtual string ProvidersRef { get; set; }

		[AccessColumnSource("SchemeRef")]
		public virtual string SchemeRef { get; set; }

		[AccessColumnSource("MinEmploymentPeriod")]
		public virtual short? MinEmploymentPeriod { get; set; }

		[AccessColumnSource("AdministratorName")]
		public virtual string AdministratorName { get; set; }

		[AccessColumnSource("AdministratorEMail")]
		public virtual string AdministratorEMail { get; set; }

		[AccessColumnSource("AdministratorTelephone")]
		public virtual string AdministratorTelephone { get; set; }

		/// <summary>
		/// The constructor sets no default for this property, so a new instance holds null here.
		/// </summary>
		[AccessColumnSource("PensionType")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string PensionType { get; set; }

		[AccessColumnSource("IsSalarySacrifice")]
		public virtual int? IsSalarySacrifice { get; set; }

		/// <summary>
		/// This property and UseQualifyingEarnings are plain bools, and the constructor sets both
		/// to false.
		/// </summary>
		[AccessColumnSource("QualifyingScheme")]
		public virtual bool QualifyingScheme { get; set; }

		[AccessColumnSource("UseQualifyingEarnings")]
		public virtual bool UseQualifyingEarnings { get; set; }

		[AccessColumnSource("AEProvider")]
		public virtual int? AEProvider { get; set; }

		[AccessColumnSource("EmployerShPPFlag")]
		public virtual int? EmployerShPPFlag { get; set; }

		[AccessColumnSource("EmployeeShPPFlag")]
		public virtual int? EmployeeShPPFlag { get; set; }

		/// <summary>
		/// Builds a new instance and copies every mapped column property through an object
		/// initializer. The initializer runs after the constructor, so it overwrites the
		/// constructor's defaults. UID and Parent are not copied; the clone keeps the identifier
		/// and CompanyIdentifier from its own field initializers. A property added to the class has
		/// to be added both here and in GetHashCode to take part in cloning and hashing.
		/// </summary>
		public virtual object Clone()
		{
			var clone = new ViewSelectedPensionSchemesEntity() {
				PensionReference = this.PensionReference,
				PensionDescription = this.PensionDescription,
				EmployerPercFixFlag = this.EmployerPercFixFlag,
				EmployerPercFix = this.EmployerPercFix,
				EmployerRebateFlag = this.EmployerRebateFlag,
				EmployerLimitFlag = this.EmployerLimitFlag,
				EmployerTotalFlag = this.EmployerTotalFlag,
				EmployerSSPFlag = this.EmployerSSPFlag,
				EmployerSMPFlag = this.EmployerSMPFlag,
				EmployerSAPFlag = this.EmployerSAPFlag,
				EmployerSPPFlag = this.EmployerSPPFlag,
				EmployerReliefFlag = this.EmployerReliefFlag,
				EmployeePercFixFlag = this.EmployeePercFixFlag,
				EmployeePercFix = this.EmployeePercFix,
				EmployeeRebateFlag = this.EmployeeRebateFlag,
				EmployeeLimitFlag = this.EmployeeLimitFlag,
				EmployeeTotalFlag = this.EmployeeTotalFlag,
				EmployeeSSPFlag = this.EmployeeSSPFlag,
				EmployeeSMPFlag = this.EmployeeSMPFlag,
				EmployeeSAPFlag = this.EmployeeSAPFlag,
				EmployeeSPPFlag = this.EmployeeSPPFlag,
				EmployeeReliefFlag = this.EmployeeReliefFlag,
				SCONRef = this.SCONRef,
				EmployerLowerEarnings = this.EmployerLowerEarnings,
				EmployerUpperEarnings = this.EmployerUpperEarnings,
				EmployeeLowerEarnings = this.EmployeeLowerEarnings,
				EmployeeUpperEarnings = this.EmployeeUpperEarnings,
				EmployerBandOption = this.EmployerBandOption,
				EmployeeBandOption = this.EmployeeBandOption,
				ProviderName = this.ProviderName,
				ProviderAddress1 = this.ProviderAddress1,
				ProviderAddress2 = this.ProviderAddress2,
				ProviderAddress3 = this.ProviderAddress3,
				ProviderAddress4 = this.ProviderAddress4,
				ProviderAddress5 = this.ProviderAddress5,
				ProviderPostcode = this.ProviderPostcode,
				ProviderTelephone = this.ProviderTelephone,
				ProviderFax = this.ProviderFax,
				ProviderEmail = this.ProviderEmail,
				ProviderContact = this.ProviderContact,
				ProviderSortCode = this.ProviderSortCode,
				ProviderAccNumber = this.ProviderAccNumber,
				ProviderRollNumber = this.ProviderRollNumber,
				ProviderAccType = this.ProviderAccType,
				EmployeeMinimum = this.EmployeeMinimum,
				EmployeeMaximum = this.EmployeeMaximum,
				EmployerMinimum = this.EmployerMinimum,
				EmployerMaximum = this.EmployerMaximum,
				PaymentMethod = this.PaymentMethod,
				ProvidersRef = this.ProvidersRef,
				SchemeRef = this.SchemeRef,
				MinEmploymentPeriod = this.MinEmploymentPeriod,
				AdministratorName = this.AdministratorName,
				AdministratorEMail = this.AdministratorEMail,
				AdministratorTelephone = this.AdministratorTelephone,
				PensionType = this.PensionType,
				IsSalarySacrifice = this.IsSalarySacrifice,
				QualifyingScheme = this.QualifyingScheme,
				UseQualifyingEarnings = this.UseQualifyingEarnings,
				AEProvider = this.AEProvider,
				EmployerShPPFlag = this.EmployerShPPFlag,
				EmployeeShPPFlag = this.EmployeeShPPFlag,
			};
			return clone;
		}

		/// <summary>
		/// Starts from 37 and passes the running hash by reference to Entity.Hash once for each
		/// mapped property, so UID and Parent play no part. Clone copies exactly this set of
		/// properties, so an entity and its clone feed Entity.Hash identical inputs. Changing any
		/// mapped property changes what is hashed.
		/// </summary>
		public override int GetHashCode() 
		{ 
			unchecked 
			{ 
				int hash = 37; 
				Entity.Hash(ref hash, this.PensionReference);
				Entity.Hash(ref hash, this.PensionDescription);
				Entity.Hash(ref hash, this.EmployerPercFixFlag);
				Entity.Hash(ref hash, this.EmployerPercFix);
				Entity.Hash(ref hash, this.EmployerRebateFlag);
				Entity.Hash(ref hash, this.EmployerLimitFlag);
				Entity.Hash(ref hash, this.EmployerTotalFlag);
				Entity.Hash(ref hash, this.EmployerSSPFlag);
				Entity.Hash(ref hash, this.EmployerSMPFlag);
				Entity.Hash(ref hash, this.EmployerSAPFlag);
				Entity.Hash(ref hash, this.EmployerSPPFlag);
				Entity.Hash(ref hash, this.EmployerReliefFlag);
				Entity.Hash(ref hash, this.EmployeePercFixFlag);
				Entity.Hash(ref hash, this.EmployeePercFix);
				Entity.Hash(ref hash, this.EmployeeRebateFlag);
				Entity.Hash(ref hash, this.EmployeeLimitFlag);
				Entity.Hash(ref hash, this.EmployeeTotalFlag);
				Entity.Hash(ref hash, this.EmployeeSSPFlag);
				Entity.Hash(ref hash, this.EmployeeSMPFlag);
				Entity.Hash(ref hash, this.EmployeeSAPFlag);
				Entity.Hash(ref hash, this.EmployeeSPPFlag);
				Entity.Hash(ref hash, this.EmployeeReliefFlag);
				Entity.Hash(ref hash, this.SCONRef);
				Entity.Hash(ref hash, this.EmployerLowerEarnings);
				Entity.Hash(ref hash, this.EmployerUpperEarnings);
				Entity.Hash(ref hash, this.EmployeeLowerEarnings);
				Entity.Hash(ref hash, this.EmployeeUpperEarnings);
				Entity.Hash(ref hash, this.EmployerBandOption);
				Entity.Hash(ref hash, this.EmployeeBandOption);
				Entity.Hash(ref hash, this.ProviderName);
				Entity.Hash(ref hash, this.ProviderAddress1);
				Entity.Hash(ref hash, this.ProviderAddress2);
				Entity.Hash(ref hash, this.ProviderAddress3);
				Entity.Hash(ref hash, this.ProviderAddress4);
				Entity.Hash(ref hash, this.ProviderAddress5);
				Entity.Hash(ref hash, this.ProviderPostcode);
				Entity.Hash(ref hash, this.ProviderTelephone);
				Entity.Hash(ref hash, this.ProviderFax);
				Entity.Hash(ref hash, this.ProviderEmail);
				Entity.Hash(ref hash, this.ProviderContact);
				Entity.Hash(ref hash, this.ProviderSortCode);
				Entity.Hash(ref hash, this.ProviderAccNumber);
				Entity.Hash(ref hash, this.ProviderRollNumber);
				Entity.Hash(ref hash, this.ProviderAccType);
				Entity.Hash(ref hash, this.EmployeeMinimum);
				Entity.Hash(ref hash, this.EmployeeMaximum);
				Entity.Hash(ref hash, this.EmployerMinimum);
				Entity.Hash(ref hash, this.EmployerMaximum);
				Entity.Hash(ref hash, this.PaymentMethod);
				Entity.Hash(ref hash, this.ProvidersRef);
				Entity.Hash(ref hash, this.SchemeRef);
				Entity.Hash(ref hash, this.MinEmploymentPeriod);
				Entity.Hash(ref hash, this.AdministratorName);
				Entity.Hash(ref hash, this.AdministratorEMail);
				Entity.Hash(ref hash, this.AdministratorTelephone);
				Entity.Hash(ref hash, this.PensionType);
				Entity.Hash(ref hash, this.IsSalarySacrifice);
				Entity.Hash(ref hash, this.QualifyingScheme);
				Entity.Hash(ref hash, this.UseQualifyingEarnings);
				Entity.Hash(ref hash, this.AEProvider);
				Entity.Hash(ref hash, this.EmployerShPPFlag);
				Entity.Hash(ref hash, this.EmployeeShPPFlag);
				return hash; 
			} 
		} 
	}
}
