/*
 * Supplies the expression that turns a core employee view entity into a projection. A new
 * projection is built with the caller's state and then filled, member by member, from the entity
 * member of the same name. The work happens in two stages: ToProjection only builds the
 * expression, and the copying happens later, when that expression is compiled and run or read by a
 * query provider. Nothing here computes, checks or formats a value. The reverse mapping in
 * FromProjection throws instead of writing anything back, so data flows only from entity to
 * projection.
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
	//Code Generated
	public	class		ViewEmployeesCoreProjectionMapping		:	BaseProjectionMapping<ViewEmployeesCoreEntity, ViewEmployeesCoreProjection>
	{
		/// <summary>
		/// The result is data that describes the copy, not code that has already run, so edits to
		/// the body must stay within what an expression lambda allows: a single expression, no ?.
		/// operator, no throw expression and no local variables. A provider that reads it sees one
		/// member binding for each assignment below. If a compiled form is invoked with a null
		/// entity, the projection is constructed first, and then the first read, domainEntity.UID,
		/// throws NullReferenceException before any member is set.
		/// </summary>
		override public System.Linq.Expressions.Expression<Func<ViewEmployeesCoreEntity, ViewEmployeesCoreProjection>> ToProjection(IState state)
		{
			// Because the state parameter is captured, every projection made from one returned
			// expression shares the state object passed to that call; a second call with a
			// different state gives a separate expression. The constructor runs first and the
			// assignments follow in the order written, so a listed member always ends with the
			// entity's value. Members that look derived, such as TitleAndName, HolDaysRemain or
			// HolHoursRemain, are not worked out here from their parts; they carry whatever the
			// entity already holds, so a wrong value has to be traced to the entity's source, not
			// to this mapping.
			return domainEntity => new ViewEmployeesCoreProjection(state)
			{
				 UID = domainEntity.UID,
				 Surname = domainEntity.Surname,
				 Forename = domainEntity.Forename,
				 Title = domainEntity.Title,
				 TitleAndName = domainEntity.TitleAndName,
				 Initials = domainEntity.Initials,
				 Address1 = domainEntity.Address1,
				 Address2 = domainEntity.Address2,
				 Address3 = domainEntity.Address3,
				 Address4 = domainEntity.Address4,
				 Address5 = domainEntity.Address5,
				 Postcode = domainEntity.Postcode,
				 CountryCode = domainEntity.CountryCode,
				 EmailAddress = domainEntity.EmailAddress,
				 Telephone = domainEntity.Telephone,
				 Gender = domainEntity.Gender,
				 MaritalStatus = domainEntity.MaritalStatus,
				 DateOfBirth = domainEntity.DateOfBirth,
				 NINumber = domainEntity.NINumber,
				 WorksNumber = domainEntity.WorksNumber,
				 Contact = domainEntity.Contact,
				 Relationship = domainEntity.Relationship,
				 ContactTel = domainEntity.ContactTel,
				 WorkStartDate = domainEntity.WorkStartDate,
				 WorkEndDate = domainEntity.WorkEndDate,
				 LastProcessedDate = domainEntity.LastProcessedDate,
				 QDPatternStartDate = domainEntity.QDPatternStartDate,
				 DaysHolAccruedToDate = domainEntity.DaysHolAccruedToDate,
				 NoOfDaysHolAccrued = domainEntity.NoOfDaysHolAccrued,
				 DirectorStatus = domainEntity.DirectorStatus,
				 Sensitivity = domainEntity.Sensitivity,
				 Analysis1 = domainEntity.Analysis1,
				 Analysis2 = domainEntity.Analysis2,
				 Analysis3 = domainEntity.Analysis3,
				 Analysis4 = domainEntity.Analysis4,
				 Analysis5 = domainEntity.Analysis5,
				 DateDirshipBegan = domainEntity.DateDirshipBegan,
				 PayStatus = domainEntity.PayStatus,
				 UseAttachTables = domainEntity.UseAttachTables,
				 BriefNotes = domainEntity.BriefNotes,
				 PatternStartDate = domainEntity.PatternStartDate,
				 Deceased = domainEntity.Deceased,
				 Country = domainEntity.Country,
				 MobileTelephone = domainEntity.MobileTelephone,
				 Disabled = domainEntity.Disabled,
				 Nationality = domainEntity.Nationality,
				 EthnicOrigin = domainEntity.EthnicOrigin,
				 ContactAddress1 = domainEntity.ContactAddress1,
				 ContactAddress2 = domainEntity.ContactAddress2,
				 ContactAddress3 = domainEntity.ContactAddress3,
				 ContactAddress4 = domainEntity.ContactAddress4,
				 ContactAddress5 = domainEntity.ContactAddress5,
				 ContactPostcode = domainEntity.ContactPostcode,
				 ContactMobile = domainEntity.ContactMobile,
				 ContactEmail = domainEntity.ContactEmail,
				 ContactPermissionConfirmed = domainEntity.ContactPermissionConfirmed,
				 PreviousSurname = domainEntity.PreviousSurname,
				 PassportNumber = domainEntity.PassportNumber,
				 PaymentMethod = domainEntity.PaymentMethod,
				 PaymentPeriod = domainEntity.PaymentPeriod,
				 ManualNICFlag = domainEntity.ManualNICFlag,
				 ManualSSPFlag = domainEntity.ManualSSPFlag,
				 HolReference = domainEntity.HolReference,
				 HolDaysBF = domainEntity.HolDaysBF,
				 HolDaysCF = domainEntity.HolDaysCF,
				 HolDaysTaken = domainEntity.HolDaysTaken,
				 HolDaysRemain = domainEntity.HolDaysRemain,
				 HolDaysBooked = domainEntity.HolDaysBooked,
				 HolDaysBookedThisPayPeriod = domainEntity.HolDaysBookedThisPayPeriod,
				 HolHoursTaken = domainEntity.HolHoursTaken,
				 HolHoursBookedThisPayPeriod = domainEntity.HolHoursBookedThisPayPeriod,
				 HolHoursBF = domainEntity.HolHoursBF,
				 HolHoursCF = domainEntity.HolHoursCF,
				 HolHoursBooked = domainEntity.HolHoursBooked,
				 HolHoursRemain = domainEntity.HolHoursRemain,
				 UseManualHolEntitlement = domainEntity.UseManualHolEntitlement,
				 ManualHolidayEntitlement = domainEntity.ManualHolidayEntitlement,
				 ManualEmployeeEntitlement = domainEntity.ManualEmployeeEntitlement,
				 ContractedHours = domainEntity.ContractedHours,
				 ContractedHoursFrequency = domainEntity.ContractedHoursFrequency,
				 DateJoinedScheme = domainEntity.DateJoinedScheme,
				 HolYearStartDate = domainEntity.HolYearStartDate,
				 LastPostingNLDate = domainEntity.LastPostingNLDate,
				 FinalPayDateFlag = domainEntity.FinalPayDateFlag,
				 WaitDays = domainEntity.WaitDays,
				 SSPBand = domainEntity.SSPBand,
				 SSPTransFlag = domainEntity.SSPTransFlag,
				 SSPExclFlag = domainEntity.SSPExclFlag,
				 StartPIWDate = domainEntity.StartPIWDate,
				 EndPIWDate = domainEntity.EndPIWDate,
				 UseManualSSPAverage = domainEntity.UseManualSSPAverage,
				 TaxCode = domainEntity.TaxCode,
				 Wk1BasisFlag = domainEntity.Wk1BasisFlag,
				 NICat = domainEntity.NICat,
				 NICont = domainEntity.NICont,
				 SLRFromDate = domainEntity.SLRFromDate,
				 SLRToDate = domainEntity.SLRToDate,
				 SLRPriority = domainEntity.SLRPriority,
				 SLRProtEarnings = domainEntity.SLRProtEarnings,
				 PGLRFromDate = domainEntity.PGLRFromDate,
				 PGLRToDate = domainEntity.PGLRToDate,
				 PGLRPriority = domainEntity.PGLRPriority,
				 PGLRProtEarnings = domainEntity.PGLRProtEarnings,
				 HolidayFundToAccrue = domainEntity.HolidayFundToAccrue,
				 EmployeeEntitlement = domainEntity.EmployeeEntitlement,
				 EmployeeEntitlementToDate = domainEntity.EmployeeEntitlementToDate,
				 PayslipComment = domainEntity.PayslipComment,
				 PayByNet = domainEntity.PayByNet,
				 PensionableSalary = domainEntity.PensionableSalary,
				 PensSalEffectiveDate = domainEntity.PensSalEffectiveDate,
				 LastNICatForm = domainEntity.LastNICatForm,
				 LastWeekAveCalc = domainEntity.LastWeekAveCalc,
				 BasicSalary = domainEntity.BasicSalary,
				 SalaryEvery = domainEntity.SalaryEvery,
				 ManualPension = domainEntity.ManualPension,
				 SspAverage8WeeksPay = domainEntity.SspAverage8WeeksPay,
				 InitialForm = domainEntity.InitialForm,
				 P46Statements = domainEntity.P46Statements,
				 DepartmentReference = domainEntity.DepartmentReference,
				 DepartmentName = domainEntity.DepartmentName,
				 CostCentreReference = domainEntity.CostCentreReference,
				 CostCentreName = domainEntity.CostCentreName,
				 EnterPaymentNotes = domainEntity.EnterPaymentNotes,
				 WelfareToWork = domainEntity.WelfareToWork,
				 QualifyingSchemeOptOut = domainEntity.QualifyingSchemeOptOut,
				 OptOutDate = domainEntity.OptOutDate,
				 NonUKWorker = domainEntity.NonUKWorker,
				 AccomodationStatus = domainEntity.AccomodationStatus,
				 EEACitizen = domainEntity.EEACitizen,
				 Epm6Scheme = domainEntity.Epm6Scheme,
				 RecentlyBereaved = domainEntity.RecentlyBereaved,
				 AnnualPension = domainEntity.AnnualPension,
				 PayrollID = domainEntity.PayrollID,
				 PreviousPayrollIDStatus = domainEntity.PreviousPayrollIDStatus,
				 GarradexOfficerOrPractitioner = domainEntity.GarradexOfficerOrPractitioner,
				 GarradexCapacityCode = domainEntity.GarradexCapacityCode,
				 GarradexContractedHours = domainEntity.GarradexContractedHours,
				 GarradexWTE = domainEntity.GarradexWTE,
				 GarradexHourlyRate = domainEntity.GarradexHourlyRate,
				 GarradexOfficerSalary = domainEntity.GarradexOfficerSalary,
				 GarradexAnnualisedSalary = domainEntity.GarradexAnnualisedSalary,
				 GarradexSDNumber = domainEntity.GarradexSDNumber,
				 GarradexEmploymentType = domainEntity.GarradexEmploymentType,
				 GarradexOfficerSalaryAdjustment = domainEntity.GarradexOfficerSalaryAdjustment,
				 GarradexTierNumber = domainEntity.GarradexTierNumber,
				 GARRADEXPensionContributionBasis = domainEntity.GARRADEXPensionContributionBasis,
				 UseDocumentHosting = domainEntity.UseDocumentHosting,
				 DocumentHostingLogin = domainEntity.DocumentHostingLogin,
				 EmploymentVerificationStatus = domainEntity.EmploymentVerificationStatus,
				 InitialFormText = domainEntity.InitialFormText,
				 PreviousTaxDistrict = domainEntity.PreviousTaxDistrict,
				 PreviousTaxRef = domainEntity.PreviousTaxRef,
				 DateLeftPrevEmployment = domainEntity.DateLeftPrevEmployment,
				 TaxCodePrevEmployment = domainEntity.TaxCodePrevEmployment,
				 Wk1BasisFlagPrevEmployment = domainEntity.Wk1BasisFlagPrevEmployment,
				 P46StatementD = domainEntity.P46StatementD,
				 UserID = domainEntity.UserID,
				 MinimumWageChk = domainEntity.MinimumWageChk,
				 Apprentice = domainEntity.Apprentice,
				 UseElectronicPayslip = domainEntity.UseElectronicPayslip,
				 ElectronicPaySlipAgreementDate = domainEntity.ElectronicPaySlipAgreementDate,
				 ElectronicPayslipEmailAddress = domainEntity.ElectronicPayslipEmailAddress,
				 ElectronicPayslipPassword = domainEntity.ElectronicPayslipPassword,
				 StatementOfEmployment = domainEntity.StatementOfEmployment,
				 StatementUpdateRequired = domainEntity.StatementUpdateRequired,
				 StatementNoticePeriod = domainEntity.StatementNoticePeriod,
				 StatementNoticeDetails = domainEntity.StatementNoticeDetails,
				 StatementEmploymentPeriod = domainEntity.StatementEmploymentPeriod,
				 StatementEmploymentDetails = domainEntity.StatementEmploymentDetails,
				 StatementSSPTerms = domainEntity.StatementSSPTerms,
				 StatementSSPDetails = domainEntity.StatementSSPDetails,
				 EmploymentUntilDate = domainEntity.EmploymentUntilDate,
				 EmpPeriodDuration = domainEntity.EmpPeriodDuration,
				 EmpPeriodTimeScale = domainEntity.EmpPeriodTimeScale,
				 CurrentJobTitle = domainEntity.CurrentJobTitle,
				 EmpStatusType = domainEntity.EmpStatusType,
				 NetOfForeignTax = domainEntity.NetOfForeignTax,
				 ApprenticeshipStartDate = domainEntity.ApprenticeshipStartDate,
				 ApprenticeshipEndDate = domainEntity.ApprenticeshipEndDate,
				 StudentLoanPlanType = domainEntity.StudentLoanPlanType,
				 RightToWorkConfirmStatus = domainEntity.RightToWorkConfirmStatus,
				 RightToWorkDocumentType = domainEntity.RightToWorkDocumentType,
				 RightToWorkExpiryDate = domainEntity.RightToWorkExpiryDate,
				 UUID = domainEntity.UUID,
				 EmployeeEnrolmentExclusionReason = domainEntity.EmployeeEnrolmentExclusionReason,
				 EnrolmentExclusionReasonValue = domainEntity.EnrolmentExclusionReasonValue 
			};
		}

		/// <summary>
		/// The entity is taken by ref, a signature that lets an implementation swap the caller's
		/// variable for another instance as well as edit the one passed in, with projectedEntity as
		/// the source of values. Because the method overrides the base mapping type, its parameter
		/// list has to match the base declaration. It cannot be changed here alone without also
		/// changing that base and every other mapping that overrides it.
		/// </summary>
		override public void FromProjection(ViewEmployeesCoreProjection projectedEntity, ref ViewEmployeesCoreEntity domainEntity)
		{
			// No path through the method returns normally. Each call raises
			// NotImplementedException before either argument is touched, so a caller that reaches
			// it gets the exception, not a partly updated entity. When a member is added to the
			// view, only the assignment list in ToProjection gains a line; nothing here maps
			// members in this direction.
			throw new NotImplementedException();
		}
	}
}
