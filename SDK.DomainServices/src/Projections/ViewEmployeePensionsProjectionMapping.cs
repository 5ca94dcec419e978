/*
 * Builds, for a given state object, an expression that turns a pensions view entity into a new
 * projection carrying that state. Each listed entity member is copied into the projection member
 * of the same name. A caller first gets the expression from ToProjection and can then apply it to
 * entities, either by compiling it into a delegate or by passing it to a LINQ provider that reads
 * the member bindings instead of running them. FromProjection never changes the entity it is
 * given, because it throws straight away.
 */
#region Using

using System.Linq.Expressions;

using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;
using System;

#endregion


namespace SDK.DomainServices.Projections
{
	//Code Generated
	public	class		ViewEmployeePensionsProjectionMapping		:	BaseProjectionMapping<ViewEmployeePensionsEntity, ViewEmployeePensionsProjection>
	{
		/// <summary>
		/// The method returns an expression tree, not a compiled delegate, so the body must stay
		/// within what C# allows in an expression lambda: no statement block, no null-conditional
		/// ?. operator and no throw expression, or the code stops compiling. Nothing reads an
		/// entity while this method runs; the copying happens only later, when the expression is
		/// compiled and invoked or translated.
		/// </summary>
		override public System.Linq.Expressions.Expression<Func<ViewEmployeePensionsEntity, ViewEmployeePensionsProjection>> ToProjection(IState state)
		{
			// The lambda captures the state parameter, so every projection made by this expression
			// shares the one state instance given to this call. The constructor runs first, and
			// the initializer assignments then run in the order written, so each listed member
			// ends with the entity's value whatever the constructor set. Values are passed across
			// as they are. A new entity member reaches the projection only after an assignment for
			// it is added here. If a compiled form is invoked on a null entity, the first member
			// read throws NullReferenceException.
			return domainEntity => new ViewEmployeePensionsProjection(state)
			{
				 UID = domainEntity.UID,
				 SchemeRef = domainEntity.SchemeRef,
				 JoinedScheme = domainEntity.JoinedScheme,
				 ProviderNotifiedJoined = domainEntity.ProviderNotifiedJoined,
				 LeftScheme = domainEntity.LeftScheme,
				 ProviderNotifiedLeft = domainEntity.ProviderNotifiedLeft,
				 EmployeeAmount = domainEntity.EmployeeAmount,
				 EmployerAmount = domainEntity.EmployerAmount,
				 AVCAmount = domainEntity.AVCAmount,
				 EmployeeAPCAmount = domainEntity.EmployeeAPCAmount,
				 EmployerAPCAmount = domainEntity.EmployerAPCAmount,
				 SalarySacrificeAmount = domainEntity.SalarySacrificeAmount,
				 EmployeeAmountAdvanced = domainEntity.EmployeeAmountAdvanced,
				 EmployerAmountAdvanced = domainEntity.EmployerAmountAdvanced,
				 AVCAmountAdvanced = domainEntity.AVCAmountAdvanced,
				 EmployeeAPCAmountAdvanced = domainEntity.EmployeeAPCAmountAdvanced,
				 EmployerAPCAmountAdvanced = domainEntity.EmployerAPCAmountAdvanced,
				 SalarySacrificeAmountAdvanced = domainEntity.SalarySacrificeAmountAdvanced,
				 PrimaryScheme = domainEntity.PrimaryScheme,
				 EmployeeSchemeRef = domainEntity.EmployeeSchemeRef,
				 LocalPension = domainEntity.LocalPension,
				 LocalAVCAmount = domainEntity.LocalAVCAmount,
				 LocalEmployeeAPCAmount = domainEntity.LocalEmployeeAPCAmount,
				 LocalEmployerAPCAmount = domainEntity.LocalEmployerAPCAmount,
				 LocalAVCType = domainEntity.LocalAVCType,
				 EmployerPercFixFlag = domainEntity.EmployerPercFixFlag,
				 EmployerPercFix = domainEntity.EmployerPercFix,
				 EmployeePercFixFlag = domainEntity.EmployeePercFixFlag,
				 EmployeePercFix = domainEntity.EmployeePercFix,
				 EndOfTaxYear = domainEntity.EndOfTaxYear,
				 EmployeeTD = domainEntity.EmployeeTD,
				 EmployerTD = domainEntity.EmployerTD,
				 AVCTD = domainEntity.AVCTD,
				 EmployeeAPCTD = domainEntity.EmployeeAPCTD,
				 EmployerAPCTD = domainEntity.EmployerAPCTD,
				 SalarySacrificeTD = domainEntity.SalarySacrificeTD,
				 PensionReference = domainEntity.PensionReference,
				 PensionDescription = domainEntity.PensionDescription,
				 EmployerRebateFlag = domainEntity.EmployerRebateFlag,
				 EmployerLimitFlag = domainEntity.EmployerLimitFlag,
				 EmployerTotalFlag = domainEntity.EmployerTotalFlag,
				 EmployerSSPFlag = domainEntity.EmployerSSPFlag,
				 EmployerSMPFlag = domainEntity.EmployerSMPFlag,
				 EmployerSAPFlag = domainEntity.EmployerSAPFlag,
				 EmployerSPPFlag = domainEntity.EmployerSPPFlag,
				 EmployerReliefFlag = domainEntity.EmployerReliefFlag,
				 EmployeeRebateFlag = domainEntity.EmployeeRebateFlag,
				 EmployeeLimitFlag = domainEntity.EmployeeLimitFlag,
				 EmployeeTotalFlag = domainEntity.EmployeeTotalFlag,
				 EmployeeSSPFlag = domainEntity.EmployeeSSPFlag,
				 EmployeeSMPFlag = domainEntity.EmployeeSMPFlag,
				 EmployeeSAPFlag = domainEntity.EmployeeSAPFlag,
				 EmployeeSPPFlag = domainEntity.EmployeeSPPFlag,
				 EmployeeReliefFlag = domainEntity.EmployeeReliefFlag,
				 SCONRef = domainEntity.SCONRef,
				 EmployerLowerEarnings = domainEntity.EmployerLowerEarnings,
				 EmployerUpperEarnings = domainEntity.EmployerUpperEarnings,
				 EmployeeLowerEarnings = domainEntity.EmployeeLowerEarnings,
				 EmployeeUpperEarnings = domainEntity.EmployeeUpperEarnings,
				 EmployerBandOption = domainEntity.EmployerBandOption,
				 EmployeeBandOption = domainEntity.EmployeeBandOption,
				 PensionType = domainEntity.PensionType,
				 ProviderName = domainEntity.ProviderName,
				 ProviderAddress1 = domainEntity.ProviderAddress1,
				 ProviderAddress2 = domainEntity.ProviderAddress2,
				 ProviderAddress3 = domainEntity.ProviderAddress3,
				 ProviderAddress4 = domainEntity.ProviderAddress4,
				 ProviderAddress5 = domainEntity.ProviderAddress5,
				 ProviderPostcode = domainEntity.ProviderPostcode,
				 ProviderTelephone = domainEntity.ProviderTelephone,
				 ProviderFax = domainEntity.ProviderFax,
				 ProviderEmail = domainEntity.ProviderEmail,
				 ProviderContact = domainEntity.ProviderContact,
				 ProviderSortCode = domainEntity.ProviderSortCode,
				 ProviderAccNumber = domainEntity.ProviderAccNumber,
				 ProviderRollNumber = domainEntity.ProviderRollNumber,
				 ProviderAccType = domainEntity.ProviderAccType,
				 EmployeeMinimum = domainEntity.EmployeeMinimum,
				 EmployeeMaximum = domainEntity.EmployeeMaximum,
				 EmployerMinimum = domainEntity.EmployerMinimum,
				 EmployerMaximum = domainEntity.EmployerMaximum,
				 PaymentMethod = domainEntity.PaymentMethod,
				 ProvidersRef = domainEntity.ProvidersRef,
				 ProviderSchemeRef = domainEntity.ProviderSchemeRef,
				 MinEmploymentPeriod = domainEntity.MinEmploymentPeriod,
				 AdministratorName = domainEntity.AdministratorName,
				 AdministratorEMail = domainEntity.AdministratorEMail,
				 AdministratorTelephone = domainEntity.AdministratorTelephone,
				 Type = domainEntity.Type,
				 IsSalarySacrifice = domainEntity.IsSalarySacrifice,
				 Override = domainEntity.Override,
				 OverrideDescription = domainEntity.OverrideDescription,
				 EmployeeOverrideAmount = domainEntity.EmployeeOverrideAmount,
				 EmployerOverrideAmount = domainEntity.EmployerOverrideAmount,
				 DeductDeferredAmounts = domainEntity.DeductDeferredAmounts,
				 DeferredEmployeeAmount = domainEntity.DeferredEmployeeAmount,
				 DeferredEmployerAmount = domainEntity.DeferredEmployerAmount,
				 ContractuallyEnrolled = domainEntity.ContractuallyEnrolled,
				 ActiveMembershipAchieved = domainEntity.ActiveMembershipAchieved,
				 EmployerShPPFlag = domainEntity.EmployerShPPFlag,
				 EmployeeShPPFlag = domainEntity.EmployeeShPPFlag 
			};
		}

		/// <summary>
		/// The entity is taken by ref, which in C# would let an implementation replace the caller's
		/// variable with another instance, not just change its members.
		/// </summary>
		override public void FromProjection(ViewEmployeePensionsProjection projectedEntity, ref ViewEmployeePensionsEntity domainEntity)
		{
			// Every call ends here with NotImplementedException before domainEntity is read or
			// assigned. The caller's entity variable is left exactly as it was, and only the
			// entity-to-projection direction of this mapping does any work.
			throw new NotImplementedException();
		}
	}
}
