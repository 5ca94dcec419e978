/*
 * Declares the data-access counterpart of employee navigation. Every member except GetDepartment
 * and GetCostCentre takes the EmployeeIdentifier of the employee whose records are wanted as its
 * first parameter. After it come filters such as dates, enrolment types, scheme identifiers or
 * LinqSpecs specifications. GetDepartment and GetCostCentre take only a department or cost-centre
 * identifier. Multi-row queries return ICollection, lookups and latest-record queries return a
 * single projection, and existence checks return bool; the interface extends INavigationDataProxy.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;
using LinqSpecs;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation
{
	public interface IEmployeeNavigationDataProxy : INavigationDataProxy
	{
        #region Navigation
		ICollection<HillValleyEmployeePension> GetHillValleyEmployeePensions(EmployeeIdentifier employeeUid);
        ICollection<EmployeePension> GetEmployeePensions(EmployeeIdentifier employeeUid);
        /// <summary>
        /// If the type argument is omitted, null is passed. A call that supplies a non-nullable
        /// EmployeeAutoEnrolmentType binds to the overload taking EmployeeAutoEnrolmentType
        /// instead, because C# overload resolution prefers the identity conversion to the
        /// conversion to the nullable type.
        /// </summary>
        ICollection<EmployeeAE> GetEmployeeAutoEnrolments(EmployeeIdentifier employeeUid, EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = default(EmployeeAutoEnrolmentType?));
		/// <summary>
		/// LoggedWithin and CompletedWithin have identical signatures, so calling one in place of
		/// the other compiles without error.
		/// </summary>
		ICollection<EmployeeAE> GetAutoenrolmentsLoggedWithin(EmployeeIdentifier employeeUid, DateTime withEarliestQuery, EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = default(EmployeeAutoEnrolmentType?));
		ICollection<EmployeeAE> GetAutoenrolmentsCompletedWithin(EmployeeIdentifier employeeUid, DateTime withEarliestQuery, EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = default(EmployeeAutoEnrolmentType?));
		ICollection<EmployeeAE> GetEmployeeAutoEnrolmentDescending(EmployeeIdentifier employeeUid);
		EmployeeAE GetEmployeeAutoEnrolmentLast(EmployeeIdentifier employeeUid);
		bool DoesEmployeeAutoEnrolmentExist(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid, DateTime logDate, EmployeeAutoEnrolmentType aeType);
		ICollection<EmployeePostponement> GetEmployeePostponements(EmployeeIdentifier employeeUid);
		/// <summary>
		/// Range queries take the start date before the end date.
		/// </summary>
		ICollection<EmployeePostponement> GetEmployeePostponementsWithinRange(EmployeeIdentifier employeeUid, DateTime start, DateTime end);
		EmployeePostponement GetEmployeePostponementsStartingFrom(EmployeeIdentifier employeeUid, AEPostponementType postponementType, DateTime postponeFrom);
		/// <summary>
		/// Only an ExpireAfter variant is declared here, unlike in the navigation interface.
		/// </summary>
		ICollection<EmployeePostponement> GetEmployeePostponementsExpireAfter(EmployeeIdentifier employeeUid, AEPostponementType postponementType, DateTime expiryDate);
		ICollection<UpdateHistory> GetEmployeeUpdateSummaries(EmployeeIdentifier employeeUid);
		UpdateHistory GetEmployeeUpdateLatest(EmployeeIdentifier employeeUid);
	    /// <summary>
	    /// dateWithinPeriod is nullable, as is the notice date passed to GetEmployeeUpdateHistory.
	    /// </summary>
	    UpdateHistory GetEmployeeUpdate(EmployeeIdentifier employeeUid, DateTime? dateWithinPeriod);
        EmployeeAEPay GetAePay(EmployeeIdentifier employeeUid);
		ICollection<EmployerAENotice> GetEmployeeOptOutNotices(EmployeeIdentifier employeeUid);
		ICollection<EmployerAENotice> GetEmployeeWorkerNotices(EmployeeIdentifier employeeUid);
	    ICollection<EmployerAENotice> GetEmployeeWorkerNotices(EmployeeIdentifier employeeUid, AENoticeType? noticeType);
        /// <summary>
        /// These two payment members lack the Get prefix used elsewhere, but they still take the
        /// employee identifier first.
        /// </summary>
        ICollection<EmployeePayment> EmployeePayments(EmployeeIdentifier employeeUid);
		ICollection<PaymentHistory> EmployeePaymentHistory(EmployeeIdentifier employeeUid);
		/// <summary>
		/// The pension is keyed by EmployeePensionIdentifier, not by scheme identifier;
		/// periodEnd may be null.
		/// </summary>
		ICollection<PensionHistory> GetEmployeePensionHistoriesBeforeProcessDate(EmployeeIdentifier employeeUid, EmployeePensionIdentifier employeePensionUid, DateTime? periodEnd);
		/// <summary>
		/// GetEmployeePensions is overloaded to take either the employee identifier alone or the
		/// employee identifier plus a scheme identifier.
		/// </summary>
		ICollection<EmployeePension> GetEmployeePensions(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid);
		/// <summary>
		/// The single-pension overloads are told apart only by parameter types and count. After the
		/// employee identifier they take a scheme identifier, an int id, an int id with a nullable
		/// join date, a scheme with two DateTime export dates, or a scheme with a nullable join
		/// date.
		/// </summary>
		EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, PensionSchemeIdentifier pensionUid);
        EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, int pensionId);
	    EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, int pensionId, DateTime? joinedScheme);
	    /// <summary>
	    /// exportPeriodEnd comes before exportPeriodStart, so positional callers must pass the end
	    /// date first.
	    /// </summary>
	    EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid, DateTime exportPeriodEnd, DateTime exportPeriodStart);
		EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid, DateTime? joinedScheme);
		EmployeePension GetEmployeePensionJoinedAfter(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid, DateTime joinedSchemeOnOrAfter);
		ICollection<EmployeePension> GetEmployeePensionsWhichAreActive(EmployeeIdentifier employeeUid);
		EmployeePension GetEmployeePensionWhichIsActive(EmployeeIdentifier employeeUid, PensionSchemeIdentifier pensionUid);
		EmployeePension GetEmployeePensionWhichIsActive(EmployeeIdentifier employeeUid, int pensionId);
		EmployeePension GetEmployeePensionPrimaryScheme(EmployeeIdentifier employeeUid);
        ICollection<EmployeePensionYTD> GetEmployeePensionYtds(EmployeeIdentifier employeeUid, EmployeePensionIdentifier employeePensionUid);
		EmployerAENotice GetEmployeeInvalidOptOutNotice(EmployeeIdentifier employeeUid);
		ICollection<UpdateHistory> GetEmployeeUpdateHistoriesWithinRange(EmployeeIdentifier employeeUid, DateTime start, DateTime end);
        ICollection<UpdateHistory> GetEmployeeUpdateHistoriesWithinPeriod(EmployeeIdentifier employeeUid, DateTime periodDate);
		/// <summary>
		/// The three overloads filter by a LinqSpecs Specification, by a non-nullable enrolment
		/// type, or by a scheme identifier.
		/// </summary>
		ICollection<EmployeeAE> GetEmployeeAutoEnrolments(EmployeeIdentifier employeeUid, Specification<EmployeeAE> specification);
		ICollection<EmployeeAE> GetEmployeeAutoEnrolments(EmployeeIdentifier employeeUid, EmployeeAutoEnrolmentType aeType);
		ICollection<EmployeeAE> GetEmployeeAutoEnrolments(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid);
		UpdateHistory GetEmployeeUpdateHistory(EmployeeIdentifier employeeUid, DateTime? dateValidPensionNoticeReceived);
		/// <summary>
		/// Omitting aeType passes null. The four-argument overload also needs a due date, and the
		/// three-argument overload a nullable given date.
		/// </summary>
		ICollection<EmployeeAEInformationGiven> GetAEInformation(EmployeeIdentifier employeeUid, AEInformationGiven? aeType = default(AEInformationGiven?));
		ICollection<EmployeeAEInformationGiven> GetAEInformation(EmployeeIdentifier employeeUid, AEInformationGiven aeType, DateTime dateDue, DateTime? dateGiven);
	    ICollection<EmployeeAEInformationGiven> GetAEInformation(EmployeeIdentifier employeeUid, AEInformationGiven aeType, DateTime? dateGiven);
		/// <summary>
		/// This overload adds a Specification filter to the identifier-only
		/// GetEmployeePostponements declared earlier.
		/// </summary>
		ICollection<EmployeePostponement> GetEmployeePostponements(EmployeeIdentifier employeeUid, Specification<EmployeePostponement> specification);
		/// <summary>
		/// These two lookups take no employee identifier; each resolves a department or cost centre
		/// by its own typed identifier.
		/// </summary>
		Department GetDepartment(DepartmentIdentifier departmentUid);
		CostCentre GetCostCentre(CostCentreIdentifier costCentreUid);
        #endregion
    }
}
