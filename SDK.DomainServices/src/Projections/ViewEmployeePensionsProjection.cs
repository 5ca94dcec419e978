/*
 * Holds one row of employee pension data as a projection that stands for the
 * ViewEmployeePensionsEntity type. The row covers scheme joining and leaving dates, contribution
 * amounts with their advanced, local, to-date, override and deferred variants, employer and
 * employee flags, earnings bounds and limits, and provider and administrator contact details. The
 * constructor hands the IState to the base class, and EntityType tells callers which entity type
 * the projection maps to. Clone builds a new projection over this.State and copies each property
 * declared here. GetHashCode folds each of those properties, in declaration order, into a running
 * value seeded with 37 through the base Hash helper, so a property added to the class must be
 * added to both methods.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// Projection class for ViewEmployeePensionsProjection. 
	/// </summary>
	public class ViewEmployeePensionsProjection : BaseProjectedDomainEntity<ViewEmployeePensionsIdentifier>
	{
		#region Constructor
		/// <summary>
		/// The IState is passed unchanged to the base constructor and nothing is checked here, so
		/// any handling of a null state happens in the base class; Clone relies on this constructor
		/// to rebuild an instance from this.State.
		/// </summary>
		public ViewEmployeePensionsProjection(IState state) : 
			base(state)
        {
		}
		#endregion
		#region Public Instance Properties
		#region EntityType
		/// <summary>
		/// The value depends only on the class and not on any property, so every instance returns
		/// the same Type; callers use it to map the projection back to its entity.
		/// </summary>
		public override Type EntityType
		{
			get
			{
				// typeof yields the same Type object on every call, so reference comparison
				// against the result is stable and the getter has no failure case.
				return typeof(ViewEmployeePensionsEntity);
			}
		}
		#endregion
		/// <summary>
		/// SchemeRef is a non-nullable short, so an unset value reads as 0 rather than null;
		/// likewise JoinedScheme defaults to DateTime.MinValue, PensionReference to 0 and
		/// ContractuallyEnrolled to false.
		/// </summary>
		public virtual short SchemeRef { get; set; }
		public virtual DateTime JoinedScheme { get; set; }
		/// <summary>
		/// Nullable members can be null, which is a different value from 0; the ProviderNotified
		/// members and the flags are int? rather than bool?, so they can hold any integer and not
		/// only two states.
		/// </summary>
		public virtual int? ProviderNotifiedJoined { get; set; }
		/// <summary>
		/// LeftScheme is nullable while JoinedScheme is not, so a row can lack a leaving date but
		/// always carries some joining date value.
		/// </summary>
		public virtual DateTime? LeftScheme { get; set; }
		public virtual int? ProviderNotifiedLeft { get; set; }
		/// <summary>
		/// Amounts are double?, so null and 0.0 are distinct; Clone copies each one as it stands
		/// and GetHashCode passes it unchanged to Hash.
		/// </summary>
		public virtual double? EmployeeAmount { get; set; }
		public virtual double? EmployerAmount { get; set; }
		public virtual double? AVCAmount { get; set; }
		public virtual double? EmployeeAPCAmount { get; set; }
		public virtual double? EmployerAPCAmount { get; set; }
		public virtual double? SalarySacrificeAmount { get; set; }
		/// <summary>
		/// Each Advanced member mirrors one of the six amounts above by name, but they are separate
		/// properties, so setting one never changes its counterpart.
		/// </summary>
		public virtual double? EmployeeAmountAdvanced { get; set; }
		public virtual double? EmployerAmountAdvanced { get; set; }
		public virtual double? AVCAmountAdvanced { get; set; }
		public virtual double? EmployeeAPCAmountAdvanced { get; set; }
		public virtual double? EmployerAPCAmountAdvanced { get; set; }
		public virtual double? SalarySacrificeAmountAdvanced { get; set; }
		public virtual int? PrimaryScheme { get; set; }
		public virtual string EmployeeSchemeRef { get; set; }
		public virtual int? LocalPension { get; set; }
		public virtual double? LocalAVCAmount { get; set; }
		public virtual double? LocalEmployeeAPCAmount { get; set; }
		public virtual double? LocalEmployerAPCAmount { get; set; }
		public virtual string LocalAVCType { get; set; }
		/// <summary>
		/// Each string flag is paired by name with the double? that follows it. Nothing here links
		/// the two, so a flag and its value can be changed independently; the same holds for the
		/// employee pair.
		/// </summary>
		public virtual string EmployerPercFixFlag { get; set; }
		public virtual double? EmployerPercFix { get; set; }
		public virtual string EmployeePercFixFlag { get; set; }
		public virtual double? EmployeePercFix { get; set; }
		public virtual DateTime? EndOfTaxYear { get; set; }
		/// <summary>
		/// The six TD members mirror the six amounts by name and, like the Advanced ones, are
		/// stored independently of them.
		/// </summary>
		public virtual double? EmployeeTD { get; set; }
		public virtual double? EmployerTD { get; set; }
		public virtual double? AVCTD { get; set; }
		public virtual double? EmployeeAPCTD { get; set; }
		public virtual double? EmployerAPCTD { get; set; }
		public virtual double? SalarySacrificeTD { get; set; }
		/// <summary>
		/// PensionReference is a second non-nullable short, separate from SchemeRef; neither is
		/// derived from the other here.
		/// </summary>
		public virtual short PensionReference { get; set; }
		public virtual string PensionDescription { get; set; }
		/// <summary>
		/// Eight employer flags are followed by the same eight for the employee, and
		/// EmployerShPPFlag and EmployeeShPPFlag complete the two sets at the end of the list.
		/// </summary>
		public virtual int? EmployerRebateFlag { get; set; }
		public virtual int? EmployerLimitFlag { get; set; }
		public virtual int? EmployerTotalFlag { get; set; }
		public virtual int? EmployerSSPFlag { get; set; }
		public virtual int? EmployerSMPFlag { get; set; }
		public virtual int? EmployerSAPFlag { get; set; }
		public virtual int? EmployerSPPFlag { get; set; }
		public virtual int? EmployerReliefFlag { get; set; }
		public virtual int? EmployeeRebateFlag { get; set; }
		public virtual int? EmployeeLimitFlag { get; set; }
		public virtual int? EmployeeTotalFlag { get; set; }
		public virtual int? EmployeeSSPFlag { get; set; }
		public virtual int? EmployeeSMPFlag { get; set; }
		public virtual int? EmployeeSAPFlag { get; set; }
		public virtual int? EmployeeSPPFlag { get; set; }
		public virtual int? EmployeeReliefFlag { get; set; }
		public virtual string SCONRef { get; set; }
		/// <summary>
		/// Lower and upper bounds are independent nullable doubles, and nothing here requires the
		/// lower to be at most the upper or both to be set.
		/// </summary>
		public virtual double? EmployerLowerEarnings { get; set; }
		public virtual double? EmployerUpperEarnings { get; set; }
		public virtual double? EmployeeLowerEarnings { get; set; }
		public virtual double? EmployeeUpperEarnings { get; set; }
		public virtual short? EmployerBandOption { get; set; }
		public virtual short? EmployeeBandOption { get; set; }
		public virtual int? PensionType { get; set; }
		/// <summary>
		/// Provider details are plain strings; Clone copies the references, and because string
		/// instances cannot be changed, the clone and the source stay independent.
		/// </summary>
		public virtual string ProviderName { get; set; }
		public virtual string ProviderAddress1 { get; set; }
		public virtual string ProviderAddress2 { get; set; }
		public virtual string ProviderAddress3 { get; set; }
		public virtual string ProviderAddress4 { get; set; }
		public virtual string ProviderAddress5 { get; set; }
		public virtual string ProviderPostcode { get; set; }
		public virtual string ProviderTelephone { get; set; }
		public virtual string ProviderFax { get; set; }
		public virtual string ProviderEmail { get; set; }
		public virtual string ProviderContact { get; set; }
		public virtual string ProviderSortCode { get; set; }
		public virtual string ProviderAccNumber { get; set; }
		public virtual string ProviderRollNumber { get; set; }
		public virtual string ProviderAccType { get; set; }
		/// <summary>
		/// As with the earnings bounds, nothing in this class requires a minimum to be at most its
		/// maximum.
		/// </summary>
		public virtual double? EmployeeMinimum { get; set; }
		public virtual double? EmployeeMaximum { get; set; }
		public virtual double? EmployerMinimum { get; set; }
		public virtual double? EmployerMaximum { get; set; }
		public virtual string PaymentMethod { get; set; }
		public virtual string ProvidersRef { get; set; }
		public virtual string ProviderSchemeRef { get; set; }
		public virtual short? MinEmploymentPeriod { get; set; }
		public virtual string AdministratorName { get; set; }
		public virtual string AdministratorEMail { get; set; }
		public virtual string AdministratorTelephone { get; set; }
		/// <summary>
		/// Inside this class the name Type means this string property in expressions, while in type
		/// positions such as the EntityType declaration it still resolves to System.Type, so the
		/// two do not clash.
		/// </summary>
		public virtual string Type { get; set; }
		/// <summary>
		/// IsSalarySacrifice is int? rather than bool, so callers must decide how to treat values
		/// other than 0 and 1 and a null value.
		/// </summary>
		public virtual int? IsSalarySacrifice { get; set; }
		/// <summary>
		/// Override is grouped with its description and the two override amounts that follow, but
		/// the class sets no dependency between them.
		/// </summary>
		public virtual short? Override { get; set; }
		public virtual string OverrideDescription { get; set; }
		public virtual double? EmployeeOverrideAmount { get; set; }
		public virtual double? EmployerOverrideAmount { get; set; }
		/// <summary>
		/// DeductDeferredAmounts is stored beside the two deferred amounts; this class never
		/// combines them into any derived value.
		/// </summary>
		public virtual int? DeductDeferredAmounts { get; set; }
		public virtual double? DeferredEmployeeAmount { get; set; }
		public virtual double? DeferredEmployerAmount { get; set; }
		/// <summary>
		/// ContractuallyEnrolled is a plain bool, so unlike the other flags it cannot be null and
		/// defaults to false.
		/// </summary>
		public virtual bool ContractuallyEnrolled { get; set; }
		public virtual DateTime? ActiveMembershipAchieved { get; set; }
		public virtual int? EmployerShPPFlag { get; set; }
		public virtual int? EmployeeShPPFlag { get; set; }
		#endregion
		#region Public Instance Methods
		#region Clone
		///<summary>
		/// Returns a new instance of <see cref="ViewEmployeePensionsProjection"/> whose properties
		/// match the current  instance.
		/// </summary>
		/// <returns>Cloned instance</returns>
		public override object Clone()
		{
			// The constructor runs first with this.State, then the initializer assigns each
			// property from the current instance. Value and nullable members are copied by value
			// and strings share immutable instances, so a later set on either object does not
			// affect the other. Base members not assigned here keep whatever the base constructor
			// gives them.
			return 
				new ViewEmployeePensionsProjection(this.State)
				{
					SchemeRef = SchemeRef, 
					JoinedScheme = JoinedScheme, 
					ProviderNotifiedJoined = ProviderNotifiedJoined, 
					LeftScheme = LeftScheme, 
					ProviderNotifiedLeft = ProviderNotifiedLeft, 
					EmployeeAmount = EmployeeAmount, 
					EmployerAmount = EmployerAmount, 
					AVCAmount = AVCAmount, 
					EmployeeAPCAmount = EmployeeAPCAmount, 
					EmployerAPCAmount = EmployerAPCAmount, 
					SalarySacrificeAmount = SalarySacrificeAmount, 
					EmployeeAmountAdvanced = EmployeeAmountAdvanced, 
					EmployerAmountAdvanced = EmployerAmountAdvanced, 
					AVCAmountAdvanced = AVCAmountAdvanced, 
					EmployeeAPCAmountAdvanced = EmployeeAPCAmountAdvanced, 
					EmployerAPCAmountAdvanced = EmployerAPCAmountAdvanced, 
					SalarySacrificeAmountAdvanced = SalarySacrificeAmountAdvanced, 
					PrimaryScheme = PrimaryScheme, 
					EmployeeSchemeRef = EmployeeSchemeRef, 
					LocalPension = LocalPension, 
					LocalAVCAmount = LocalAVCAmount, 
					LocalEmployeeAPCAmount = LocalEmployeeAPCAmount, 
					LocalEmployerAPCAmount = LocalEmployerAPCAmount, 
					LocalAVCType = LocalAVCType, 
					EmployerPercFixFlag = EmployerPercFixFlag, 
					EmployerPercFix = EmployerPercFix, 
					EmployeePercFixFlag = EmployeePercFixFlag, 
					EmployeePercFix = EmployeePercFix, 
					EndOfTaxYear = EndOfTaxYear, 
					EmployeeTD = EmployeeTD, 
					EmployerTD = EmployerTD, 
					AVCTD = AVCTD, 
					EmployeeAPCTD = EmployeeAPCTD, 
					EmployerAPCTD = EmployerAPCTD, 
					SalarySacrificeTD = SalarySacrificeTD, 
					PensionReference = PensionReference, 
					PensionDescription = PensionDescription, 
					EmployerRebateFlag = EmployerRebateFlag, 
					EmployerLimitFlag = EmployerLimitFlag, 
					EmployerTotalFlag = EmployerTotalFlag, 
					EmployerSSPFlag = EmployerSSPFlag, 
					EmployerSMPFlag = EmployerSMPFlag, 
					EmployerSAPFlag = EmployerSAPFlag, 
					EmployerSPPFlag = EmployerSPPFlag, 
					EmployerReliefFlag = EmployerReliefFlag, 
					EmployeeRebateFlag = EmployeeRebateFlag, 
					EmployeeLimitFlag = EmployeeLimitFlag, 
					EmployeeTotalFlag = EmployeeTotalFlag, 
					EmployeeSSPFlag = EmployeeSSPFlag, 
					EmployeeSMPFlag = EmployeeSMPFlag, 
					EmployeeSAPFlag = EmployeeSAPFlag, 
					EmployeeSPPFlag = EmployeeSPPFlag, 
					EmployeeReliefFlag = EmployeeReliefFlag, 
					SCONRef = SCONRef, 
					EmployerLowerEarnings = EmployerLowerEarnings, 
					EmployerUpperEarnings = EmployerUpperEarnings, 
					EmployeeLowerEarnings = EmployeeLowerEarnings, 
					EmployeeUpperEarnings = EmployeeUpperEarnings, 
					EmployerBandOption = EmployerBandOption, 
					EmployeeBandOption = EmployeeBandOption, 
					PensionType = PensionType, 
					ProviderName = ProviderName, 
					ProviderAddress1 = ProviderAddress1, 
					ProviderAddress2 = ProviderAddress2, 
					ProviderAddress3 = ProviderAddress3, 
					ProviderAddress4 = ProviderAddress4, 
					ProviderAddress5 = ProviderAddress5, 
					ProviderPostcode = ProviderPostcode, 
					ProviderTelephone = ProviderTelephone, 
					ProviderFax = ProviderFax, 
					ProviderEmail = ProviderEmail, 
					ProviderContact = ProviderContact, 
					ProviderSortCode = ProviderSortCode, 
					ProviderAccNumber = ProviderAccNumber, 
					ProviderRollNumber = ProviderRollNumber, 
					ProviderAccType = ProviderAccType, 
					EmployeeMinimum = EmployeeMinimum, 
					EmployeeMaximum = EmployeeMaximum, 
					EmployerMinimum = EmployerMinimum, 
					EmployerMaximum = EmployerMaximum, 
					PaymentMethod = PaymentMethod, 
					ProvidersRef = ProvidersRef, 
					ProviderSchemeRef = ProviderSchemeRef, 
					MinEmploymentPeriod = MinEmploymentPeriod, 
					AdministratorName = AdministratorName, 
					AdministratorEMail = AdministratorEMail, 
					AdministratorTelephone = AdministratorTelephone, 
					Type = Type, 
					IsSalarySacrifice = IsSalarySacrifice, 
					Override = Override, 
					OverrideDescription = OverrideDescription, 
					EmployeeOverrideAmount = EmployeeOverrideAmount, 
					EmployerOverrideAmount = EmployerOverrideAmount, 
					DeductDeferredAmounts = DeductDeferredAmounts, 
					DeferredEmployeeAmount = DeferredEmployeeAmount, 
					DeferredEmployerAmount = DeferredEmployerAmount, 
					ContractuallyEnrolled = ContractuallyEnrolled, 
					ActiveMembershipAchieved = ActiveMembershipAchieved, 
					EmployerShPPFlag = EmployerShPPFlag, 
					EmployeeShPPFlag = EmployeeShPPFlag
				};
		}
		#endregion
		#region GetHashCode
        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms 
        /// and data structures like a hash table.</returns>
        public override int GetHashCode()
        {
            // The seed is fixed at 37, and neither State nor any base member is passed to Hash
            // here, so the result depends only on the properties below and the base helper.
            int hash = 37;

            // hash is passed by ref so each call can replace the running value before the next
            // property is folded in. The calls follow declaration order, so if the helper is
            // order-sensitive, reordering them changes the result for the same data.
            Hash(ref hash, SchemeRef);
            Hash(ref hash, JoinedScheme);
            Hash(ref hash, ProviderNotifiedJoined);
            Hash(ref hash, LeftScheme);
            Hash(ref hash, ProviderNotifiedLeft);
            Hash(ref hash, EmployeeAmount);
            Hash(ref hash, EmployerAmount);
            Hash(ref hash, AVCAmount);
            Hash(ref hash, EmployeeAPCAmount);
            Hash(ref hash, EmployerAPCAmount);
            Hash(ref hash, SalarySacrificeAmount);
            Hash(ref hash, EmployeeAmountAdvanced);
            Hash(ref hash, EmployerAmountAdvanced);
            Hash(ref hash, AVCAmountAdvanced);
            Hash(ref hash, EmployeeAPCAmountAdvanced);
            Hash(ref hash, EmployerAPCAmountAdvanced);
            Hash(ref hash, SalarySacrificeAmountAdvanced);
            Hash(ref hash, PrimaryScheme);
            Hash(ref hash, EmployeeSchemeRef);
            Hash(ref hash, LocalPension);
            Hash(ref hash, LocalAVCAmount);
            Hash(ref hash, LocalEmployeeAPCAmount);
            Hash(ref hash, LocalEmployerAPCAmount);
            Hash(ref hash, LocalAVCType);
            Hash(ref hash, EmployerPercFixFlag);
            Hash(ref hash, EmployerPercFix);
            Hash(ref hash, EmployeePercFixFlag);
            Hash(ref hash, EmployeePercFix);
            // Nullable members are passed as they are, nulls included, so how a null value affects
            // the running hash is decided by the base Hash overload that receives it.
            Hash(ref hash, EndOfTaxYear);
            Hash(ref hash, EmployeeTD);
            Hash(ref hash, EmployerTD);
            Hash(ref hash, AVCTD);
            Hash(ref hash, EmployeeAPCTD);
            Hash(ref hash, EmployerAPCTD);
            Hash(ref hash, SalarySacrificeTD);
            Hash(ref hash, PensionReference);
            Hash(ref hash, PensionDescription);
            Hash(ref hash, EmployerRebateFlag);
            Hash(ref hash, EmployerLimitFlag);
            Hash(ref hash, EmployerTotalFlag);
            Hash(ref hash, EmployerSSPFlag);
            Hash(ref hash, EmployerSMPFlag);
            Hash(ref hash, EmployerSAPFlag);
            Hash(ref hash, EmployerSPPFlag);
            Hash(ref hash, EmployerReliefFlag);
            Hash(ref hash, EmployeeRebateFlag);
            Hash(ref hash, EmployeeLimitFlag);
            Hash(ref hash, EmployeeTotalFlag);
            Hash(ref hash, EmployeeSSPFlag);
            Hash(ref hash, EmployeeSMPFlag);
            Hash(ref hash, EmployeeSAPFlag);
            Hash(ref hash, EmployeeSPPFlag);
            Hash(ref hash, EmployeeReliefFlag);
            Hash(ref hash, SCONRef);
            Hash(ref hash, EmployerLowerEarnings);
            Hash(ref hash, EmployerUpperEarnings);
            Hash(ref hash, EmployeeLowerEarnings);
            Hash(ref hash, EmployeeUpperEarnings);
            Hash(ref hash, EmployerBandOption);
            Hash(ref hash, EmployeeBandOption);
            Hash(ref hash, PensionType);
            Hash(ref hash, ProviderName);
            Hash(ref hash, ProviderAddress1);
            Hash(ref hash, ProviderAddress2);
            Hash(ref hash, ProviderAddress3);
            Hash(ref hash, ProviderAddress4);
            Hash(ref hash, ProviderAddress5);
            Hash(ref hash, ProviderPostcode);
            Hash(ref hash, ProviderTelephone);
            Hash(ref hash, ProviderFax);
            Hash(ref hash, ProviderEmail);
            Hash(ref hash, ProviderContact);
            Hash(ref hash, ProviderSortCode);
            Hash(ref hash, ProviderAccNumber);
            Hash(ref hash, ProviderRollNumber);
            Hash(ref hash, ProviderAccType);
            Hash(ref hash, EmployeeMinimum);
            Hash(ref hash, EmployeeMaximum);
            Hash(ref hash, EmployerMinimum);
            Hash(ref hash, EmployerMaximum);
            Hash(ref hash, PaymentMethod);
            Hash(ref hash, ProvidersRef);
            Hash(ref hash, ProviderSchemeRef);
            Hash(ref hash, MinEmploymentPeriod);
            Hash(ref hash, AdministratorName);
            Hash(ref hash, AdministratorEMail);
            Hash(ref hash, AdministratorTelephone);
            Hash(ref hash, Type);
            Hash(ref hash, IsSalarySacrifice);
            Hash(ref hash, Override);
            Hash(ref hash, OverrideDescription);
            Hash(ref hash, EmployeeOverrideAmount);
            Hash(ref hash, EmployerOverrideAmount);
            Hash(ref hash, DeductDeferredAmounts);
            Hash(ref hash, DeferredEmployeeAmount);
            Hash(ref hash, DeferredEmployerAmount);
            // ContractuallyEnrolled is non-nullable, so it always contributes an actual true or
            // false value rather than a null.
            Hash(ref hash, ContractuallyEnrolled);
            Hash(ref hash, ActiveMembershipAchieved);
            Hash(ref hash, EmployerShPPFlag);
            Hash(ref hash, EmployeeShPPFlag);

            // A clone passes the same values to Hash in the same order as its source, so it gets
            // the same result as long as Hash is deterministic; setting a property after the
            // instance is stored in a hash-keyed collection can change this value.
            return hash;
        }
		#endregion
		#endregion
	}
}
