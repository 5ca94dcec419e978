/*
 * Defines how a ViewSelectedPensionSchemesEntity is turned into a
 * ViewSelectedPensionSchemesProjection, and only in that direction. ToProjection returns an
 * expression tree whose body constructs the projection with the caller's IState and copies 63
 * properties by name. FromProjection throws instead of mapping back. Because the copy is an
 * expression rather than compiled code, it can be composed into a query or compiled and applied to
 * loaded entities.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewSelectedPensionSchemesProjectionMapping : BaseProjectionMapping<ViewSelectedPensionSchemesEntity, ViewSelectedPensionSchemesProjection>
	{
		/// <summary>
		/// The returned lambda closes over state, so a caller that needs projections tied to a
		/// different IState must call ToProjection again with that instance.
		/// </summary>
		public override Expression<Func<ViewSelectedPensionSchemesEntity, ViewSelectedPensionSchemesProjection>> ToProjection(IState state)
		{
			// Employer and employee settings come as mirrored sets, from
			// EmployerPercFixFlag/EmployeePercFixFlag through EmployerShPPFlag/EmployeeShPPFlag.
			// Each side is copied from its own entity property of the same name, so editing one
			// side here does not affect the other. The provider and administrator contact fields
			// pass through as stored, with no formatting. When the compiled expression runs in
			// memory against a null entity, the first member access throws NullReferenceException.
			return domainEntity => new ViewSelectedPensionSchemesProjection(state)
			{
				UID = domainEntity.UID,
				PensionReference = domainEntity.PensionReference,
				PensionDescription = domainEntity.PensionDescription,
				EmployerPercFixFlag = domainEntity.EmployerPercFixFlag,
				EmployerPercFix = domainEntity.EmployerPercFix,
				EmployerRebateFlag = domainEntity.EmployerRebateFlag,
				EmployerLimitFlag = domainEntity.EmployerLimitFlag,
				EmployerTotalFlag = domainEntity.EmployerTotalFlag,
				EmployerSSPFlag = domainEntity.EmployerSSPFlag,
				EmployerSMPFlag = domainEntity.EmployerSMPFlag,
				EmployerSAPFlag = domainEntity.EmployerSAPFlag,
				EmployerSPPFlag = domainEntity.EmployerSPPFlag,
				EmployerReliefFlag = domainEntity.EmployerReliefFlag,
				EmployeePercFixFlag = domainEntity.EmployeePercFixFlag,
				EmployeePercFix = domainEntity.EmployeePercFix,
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
				SchemeRef = domainEntity.SchemeRef,
				MinEmploymentPeriod = domainEntity.MinEmploymentPeriod,
				AdministratorName = domainEntity.AdministratorName,
				AdministratorEMail = domainEntity.AdministratorEMail,
				AdministratorTelephone = domainEntity.AdministratorTelephone,
				PensionType = domainEntity.PensionType,
				IsSalarySacrifice = domainEntity.IsSalarySacrifice,
				QualifyingScheme = domainEntity.QualifyingScheme,
				UseQualifyingEarnings = domainEntity.UseQualifyingEarnings,
				AEProvider = domainEntity.AEProvider,
				EmployerShPPFlag = domainEntity.EmployerShPPFlag,
				EmployeeShPPFlag = domainEntity.EmployeeShPPFlag,
			};
		}
		
		/// <summary>
		/// Every call throws NotSupportedException and nothing on domainEntity is assigned, so the
		/// ref argument comes back exactly as given.
		/// </summary>
		public override void FromProjection(ViewSelectedPensionSchemesProjection projectedEntity, ref ViewSelectedPensionSchemesEntity domainEntity)
		{
			throw new NotSupportedException();
		}
	}
}
