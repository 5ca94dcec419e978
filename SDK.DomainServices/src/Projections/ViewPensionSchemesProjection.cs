/*
 * Holds one flat row of pension scheme settings as settable properties: employer and employee
 * contribution settings, earnings bands, limits, provider and administrator contact details, and
 * scheme flags. Clone builds a new projection from this one's State and copies each property
 * declared here. GetHashCode feeds the same properties, in declaration order, through Entity.Hash
 * into one running value. Both methods list the properties by hand, so a property added to the
 * class must be added to both lists, or the copy and the hash will leave it out.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// Keyed by ViewPensionSchemesIdentifier. BaseProjectedDomainEntity receives the State through
	/// the constructor and exposes it as State, which Clone reads. This class adds only the data
	/// members, the entity type and the copy and hash overrides.
	/// </summary>
	public class ViewPensionSchemesProjection : BaseProjectedDomainEntity<ViewPensionSchemesIdentifier>
	{
		/// <summary>
		/// A plain short with no null case, so an unset projection reports 0 here and hashes that 0
		/// like any other value.
		/// </summary>
		public virtual short PensionReference { get; set; }
		public virtual string PensionDescription { get; set; }
		/// <summary>
		/// The string flag and the nullable double below it form a pair for each side. Nothing in
		/// this class links them, so a flag can be set while its value stays null, and the other
		/// way round.
		/// </summary>
		public virtual string EmployerPercFixFlag { get; set; }
		public virtual double? EmployerPercFix { get; set; }
		/// <summary>
		/// The employer rebate flag is a non-nullable bool, while the matching employee flag is an
		/// Int32?. So this one always has a value, false by default, and can never be null.
		/// </summary>
		public virtual bool EmployerRebateFlag { get; set; }
		/// <summary>
		/// These employer flags are nullable Int32 values, not bools, so null, 0 and any other
		/// integer are all distinct states. Each one is copied and hashed as it stands, with no
		/// mapping to true or false.
		/// </summary>
		public virtual Int32? EmployerLimitFlag { get; set; }
		public virtual Int32? EmployerTotalFlag { get; set; }
		public virtual Int32? EmployerSSPFlag { get; set; }
		public virtual Int32? EmployerSMPFlag { get; set; }
		public virtual Int32? EmployerSAPFlag { get; set; }
		public virtual Int32? EmployerSPPFlag { get; set; }
		public virtual Int32? EmployerShPPFlag { get; set; }
		public virtual Int32? EmployerReliefFlag { get; set; }
		public virtual string EmployeePercFixFlag { get; set; }
		public virtual double? EmployeePercFix { get; set; }
		public virtual Int32? EmployeeRebateFlag { get; set; }
		public virtual Int32? EmployeeLimitFlag { get; set; }
		public virtual Int32? EmployeeTotalFlag { get; set; }
		public virtual Int32? EmployeeSSPFlag { get; set; }
		public virtual Int32? EmployeeSMPFlag { get; set; }
		public virtual Int32? EmployeeSAPFlag { get; set; }
		public virtual Int32? EmployeeSPPFlag { get; set; }
		public virtual Int32? EmployeeShPPFlag { get; set; }
		public virtual Int32? EmployeeReliefFlag { get; set; }
		/// <summary>
		/// A string reference that stays null until it is set. Null is passed to Entity.Hash like
		/// any other value, so it takes part in the hash.
		/// </summary>
		public virtual string SCONRef { get; set; }
		/// <summary>
		/// The lower and upper earnings bounds are separate nullable doubles for employer and
		/// employee. This class keeps no rule that lower is below upper, and either bound may be
		/// null.
		/// </summary>
		public virtual double? EmployerLowerEarnings { get; set; }
		public virtual double? EmployerUpperEarnings { get; set; }
		public virtual double? EmployeeLowerEarnings { get; set; }
		public virtual double? EmployeeUpperEarnings { get; set; }
		/// <summary>
		/// The band options are Int16?, so their range is that of a short, with null as an extra
		/// state.
		/// </summary>
		public virtual Int16? EmployerBandOption { get; set; }
		public virtual Int16? EmployeeBandOption { get; set; }
		/// <summary>
		/// Provider contact and bank details are all free strings with no format checks here. Each
		/// can be null or empty, and each is copied and hashed one by one.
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
		/// The minimum and maximum for each side are independent nullable doubles. Nothing here
		/// clamps a contribution to them or checks that the minimum does not exceed the maximum.
		/// </summary>
		public virtual double? EmployeeMinimum { get; set; }
		public virtual double? EmployeeMaximum { get; set; }
		public virtual double? EmployerMinimum { get; set; }
		public virtual double? EmployerMaximum { get; set; }
		public virtual string PaymentMethod { get; set; }
		public virtual string ProvidersRef { get; set; }
		public virtual string SchemeRef { get; set; }
		/// <summary>
		/// An Int16? like the band options. A null here differs from zero for both the copy and the
		/// hash.
		/// </summary>
		public virtual Int16? MinEmploymentPeriod { get; set; }
		public virtual string AdministratorName { get; set; }
		public virtual string AdministratorEMail { get; set; }
		public virtual string AdministratorTelephone { get; set; }
		public virtual string PensionType { get; set; }
		/// <summary>
		/// IsSalarySacrifice is an int? even though its name reads as yes or no, while the two
		/// qualifying flags below it are plain bools that default to false.
		/// </summary>
		public virtual int? IsSalarySacrifice { get; set; }
		public virtual bool QualifyingScheme { get; set; }
		public virtual bool UseQualifyingEarnings { get; set; }
		public virtual int? AEProvider { get; set; }
		
		/// <summary>
		/// Reports ViewPensionSchemesEntity as the entity type behind this projection.
		/// </summary>
		public override Type EntityType
		{
			get { return typeof(ViewPensionSchemesEntity); }
		}
		
		/// <summary>  Create an exact duplicate ViewPensionSchemes projection.</summary>
		public override object Clone()
		{			
			// The State is handed to the new projection's constructor, and then the object
			// initializer assigns all 62 properties declared in this class. Strings are immutable
			// and the other members are value types or nullable value types, so changing a
			// property on the clone afterwards does not change this instance.
			return new ViewPensionSchemesProjection(this.State) {PensionReference = this.PensionReference, PensionDescription = this.PensionDescription, EmployerPercFixFlag = this.EmployerPercFixFlag, EmployerPercFix = this.EmployerPercFix, EmployerRebateFlag = this.EmployerRebateFlag, EmployerLimitFlag = this.EmployerLimitFlag, EmployerTotalFlag = this.EmployerTotalFlag, EmployerSSPFlag = this.EmployerSSPFlag, EmployerSMPFlag = this.EmployerSMPFlag, EmployerSAPFlag = this.EmployerSAPFlag, EmployerSPPFlag = this.EmployerSPPFlag, EmployerShPPFlag = this.EmployerShPPFlag, EmployerReliefFlag = this.EmployerReliefFlag, EmployeePercFixFlag = this.EmployeePercFixFlag, EmployeePercFix = this.EmployeePercFix, EmployeeRebateFlag = this.EmployeeRebateFlag, EmployeeLimitFlag = this.EmployeeLimitFlag, EmployeeTotalFlag = this.EmployeeTotalFlag, EmployeeSSPFlag = this.EmployeeSSPFlag, EmployeeSMPFlag = this.EmployeeSMPFlag, EmployeeSAPFlag = this.EmployeeSAPFlag, EmployeeSPPFlag = this.EmployeeSPPFlag, EmployeeShPPFlag = this.EmployeeShPPFlag, EmployeeReliefFlag = this.EmployeeReliefFlag, SCONRef = this.SCONRef, EmployerLowerEarnings = this.EmployerLowerEarnings, EmployerUpperEarnings = this.EmployerUpperEarnings, EmployeeLowerEarnings = this.EmployeeLowerEarnings, EmployeeUpperEarnings = this.EmployeeUpperEarnings, EmployerBandOption = this.EmployerBandOption, EmployeeBandOption = this.EmployeeBandOption, ProviderName = this.ProviderName, ProviderAddress1 = this.ProviderAddress1, ProviderAddress2 = this.ProviderAddress2, ProviderAddress3 = this.ProviderAddress3, ProviderAddress4 = this.ProviderAddress4, ProviderAddress5 = this.ProviderAddress5, ProviderPostcode = this.ProviderPostcode, ProviderTelephone = this.ProviderTelephone, ProviderFax = this.ProviderFax, ProviderEmail = this.ProviderEmail, ProviderContact = this.ProviderContact, ProviderSortCode = this.ProviderSortCode, ProviderAccNumber = this.ProviderAccNumber, ProviderRollNumber = this.ProviderRollNumber, ProviderAccType = this.ProviderAccType, EmployeeMinimum = this.EmployeeMinimum, EmployeeMaximum = this.EmployeeMaximum, EmployerMinimum = this.EmployerMinimum, EmployerMaximum = this.EmployerMaximum, PaymentMethod = this.PaymentMethod, ProvidersRef = this.ProvidersRef, SchemeRef = this.SchemeRef, MinEmploymentPeriod = this.MinEmploymentPeriod, AdministratorName = this.AdministratorName, AdministratorEMail = this.AdministratorEMail, AdministratorTelephone = this.AdministratorTelephone, PensionType = this.PensionType, IsSalarySacrifice = this.IsSalarySacrifice, QualifyingScheme = this.QualifyingScheme, UseQualifyingEarnings = this.UseQualifyingEarnings, AEProvider = this.AEProvider};
		}
		
		/// <summary>In addition to ignoring transient members, the string Id field will be ignored.</summary>
		public override Int32 GetHashCode()
		{
			// The running value starts at 0x25 before any property is folded in. Each Entity.Hash
			// call takes it by reference, so the next call works on whatever value the previous
			// call left.
			Int32 hashCode = 0x25;
			
			// The calls follow the property declaration order and cover the same 62 properties
			// that Clone copies, so the two lists can be checked side by side.
			Entity.Hash( ref hashCode, this.PensionReference);
			Entity.Hash( ref hashCode, this.PensionDescription);
			Entity.Hash( ref hashCode, this.EmployerPercFixFlag);
			Entity.Hash( ref hashCode, this.EmployerPercFix);
			Entity.Hash( ref hashCode, this.EmployerRebateFlag);
			Entity.Hash( ref hashCode, this.EmployerLimitFlag);
			Entity.Hash( ref hashCode, this.EmployerTotalFlag);
			Entity.Hash( ref hashCode, this.EmployerSSPFlag);
			Entity.Hash( ref hashCode, this.EmployerSMPFlag);
			Entity.Hash( ref hashCode, this.EmployerSAPFlag);
			Entity.Hash( ref hashCode, this.EmployerSPPFlag);
			Entity.Hash( ref hashCode, this.EmployerShPPFlag);
			Entity.Hash( ref hashCode, this.EmployerReliefFlag);
			Entity.Hash( ref hashCode, this.EmployeePercFixFlag);
			Entity.Hash( ref hashCode, this.EmployeePercFix);
			Entity.Hash( ref hashCode, this.EmployeeRebateFlag);
			Entity.Hash( ref hashCode, this.EmployeeLimitFlag);
			Entity.Hash( ref hashCode, this.EmployeeTotalFlag);
			Entity.Hash( ref hashCode, this.EmployeeSSPFlag);
			Entity.Hash( ref hashCode, this.EmployeeSMPFlag);
			Entity.Hash( ref hashCode, this.EmployeeSAPFlag);
			Entity.Hash( ref hashCode, this.EmployeeSPPFlag);
			Entity.Hash( ref hashCode, this.EmployeeShPPFlag);
			Entity.Hash( ref hashCode, this.EmployeeReliefFlag);
			Entity.Hash( ref hashCode, this.SCONRef);
			Entity.Hash( ref hashCode, this.EmployerLowerEarnings);
			Entity.Hash( ref hashCode, this.EmployerUpperEarnings);
			Entity.Hash( ref hashCode, this.EmployeeLowerEarnings);
			Entity.Hash( ref hashCode, this.EmployeeUpperEarnings);
			Entity.Hash( ref hashCode, this.EmployerBandOption);
			Entity.Hash( ref hashCode, this.EmployeeBandOption);
			Entity.Hash( ref hashCode, this.ProviderName);
			Entity.Hash( ref hashCode, this.ProviderAddress1);
			Entity.Hash( ref hashCode, this.ProviderAddress2);
			Entity.Hash( ref hashCode, this.ProviderAddress3);
			Entity.Hash( ref hashCode, this.ProviderAddress4);
			Entity.Hash( ref hashCode, this.ProviderAddress5);
			Entity.Hash( ref hashCode, this.ProviderPostcode);
			Entity.Hash( ref hashCode, this.ProviderTelephone);
			Entity.Hash( ref hashCode, this.ProviderFax);
			Entity.Hash( ref hashCode, this.ProviderEmail);
			Entity.Hash( ref hashCode, this.ProviderContact);
			Entity.Hash( ref hashCode, this.ProviderSortCode);
			Entity.Hash( ref hashCode, this.ProviderAccNumber);
			Entity.Hash( ref hashCode, this.ProviderRollNumber);
			Entity.Hash( ref hashCode, this.ProviderAccType);
			Entity.Hash( ref hashCode, this.EmployeeMinimum);
			Entity.Hash( ref hashCode, this.EmployeeMaximum);
			Entity.Hash( ref hashCode, this.EmployerMinimum);
			Entity.Hash( ref hashCode, this.EmployerMaximum);
			Entity.Hash( ref hashCode, this.PaymentMethod);
			Entity.Hash( ref hashCode, this.ProvidersRef);
			Entity.Hash( ref hashCode, this.SchemeRef);
			Entity.Hash( ref hashCode, this.MinEmploymentPeriod);
			Entity.Hash( ref hashCode, this.AdministratorName);
			Entity.Hash( ref hashCode, this.AdministratorEMail);
			Entity.Hash( ref hashCode, this.AdministratorTelephone);
			Entity.Hash( ref hashCode, this.PensionType);
			Entity.Hash( ref hashCode, this.IsSalarySacrifice);
			// The two bool flags are always hashed with a concrete value, because a bool cannot be
			// null.
			Entity.Hash( ref hashCode, this.QualifyingScheme);
			Entity.Hash( ref hashCode, this.UseQualifyingEarnings);
			Entity.Hash( ref hashCode, this.AEProvider);
			
			// Returns the value left by the last call, the one for AEProvider.
			return hashCode;
		}
		
		/// <summary>
		/// Passes the state straight to the base class and sets no properties, so every string and
		/// nullable starts as null and every bool as false.
		/// </summary>
		public ViewPensionSchemesProjection(SDK.DomainServices.Interfaces.IState state) : base(state)
		{
		}
	}
}
