/*
 * Declares the per-employee navigation surface; none of its members takes an EmployeeIdentifier.
 * Most members match a member of IEmployeeNavigationDataProxy that takes an EmployeeIdentifier
 * first and then the same remaining parameters in the same order. PostponementsExpireOnOrAfter has
 * no such match there. Department and CostCentre match proxy lookups that are keyed by department
 * and cost-centre identifiers instead. CacheObject exposes a settable
 * IEmployeeNavigationDataProxy, and the interface extends INavigation.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;
using LinqSpecs;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation
{
	public interface IEmployeeNavigation : INavigation
	{
        #region Navigation
        ICollection<HillValleyEmployeePension> HillValleyPensions();
        ICollection<EmployeePension> Pensions();
        /// <summary>
        /// Omitting the type passes null. The separate
        /// EmployeeAutoEnrolments(EmployeeAutoEnrolmentType) overload takes a non-nullable type
        /// instead.
        /// </summary>
        ICollection<EmployeeAE> Autoenrolments(EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = default(EmployeeAutoEnrolmentType?));
	    ICollection<EmployeeAE> AutoenrolmentLoggedWithin(DateTime withEarliestQuery, EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = default(EmployeeAutoEnrolmentType?));
	    ICollection<EmployeeAE> AutoenrolmentCompletedWithin(DateTime withEarliestQuery, EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = default(EmployeeAutoEnrolmentType?));
		ICollection<EmployeeAE> EmployeeAutoEnrolmentDescending();
		EmployeeAE AutoenrolmentLast();
		/// <summary>
		/// Scheme, log date and type must all be supplied, because no overload takes fewer
		/// arguments.
		/// </summary>
		bool DoesEmployeeAutoEnrolmentExist(PensionSchemeIdentifier schemeUid, DateTime logDate, EmployeeAutoEnrolmentType aeType);
		ICollection<EmployeePostponement> Postponements();
		ICollection<EmployeePostponement> PostponementsWithinRange(DateTime start, DateTime end);
		EmployeePostponement PostponementsStartingFrom(AEPostponementType postponementType, DateTime postponeFrom);
		ICollection<EmployeePostponement> PostponementsExpireAfter(AEPostponementType postponementType, DateTime expiryDate);
		ICollection<EmployeePostponement> PostponementsExpireOnOrAfter(AEPostponementType postponementType, DateTime expiryDate);
        ICollection<UpdateHistory> UpdateSummaries();
		UpdateHistory UpdateLast();
        UpdateHistory Update(DateTime? dateWithinPeriod);
        EmployeeAEPay AePay();
        ICollection<EmployerAENotice> OptOutNotices();
		ICollection<EmployerAENotice> WorkerNotices();
	    ICollection<EmployerAENotice> WorkerNotices(AENoticeType? noticeType);
        ICollection<EmployeePayment> Payments();
		ICollection<PaymentHistory> PaymentHistory();
		Department Department();
		CostCentre CostCentre();
		/// <summary>
		/// Takes an EmployeePensionIdentifier, not the PensionSchemeIdentifier used by
		/// EmployeePensions and by most EmployeePension overloads. periodEnd is nullable.
		/// </summary>
		ICollection<PensionHistory> EmployeePensionHistoriesBeforeProcessDate(EmployeePensionIdentifier employeePensionUid, DateTime? periodEnd);
        ICollection<EmployeePension> EmployeePensions(PensionSchemeIdentifier schemeUid);
        /// <summary>
        /// The overloads are told apart only by parameter types and count. They take a scheme
        /// identifier or an int id, optionally with a nullable join date, or a scheme with two
        /// export-period dates.
        /// </summary>
        EmployeePension EmployeePension(PensionSchemeIdentifier pensionUid);
        EmployeePension EmployeePension(int pensionId);
	    EmployeePension EmployeePension(int pensionId, DateTime? joinedScheme);
	    /// <summary>
	    /// The end date comes before the start date, the reverse of the (start, end) order in
	    /// PostponementsWithinRange and EmployeeUpdateHistoriesWithinRange. Positional callers must
	    /// not swap them.
	    /// </summary>
	    EmployeePension EmployeePension(PensionSchemeIdentifier schemeUid, DateTime exportPeriodEnd, DateTime exportPeriodStart);
		EmployeePension EmployeePension(PensionSchemeIdentifier schemeUid, DateTime? joinedScheme);
		EmployeePension EmployeePensionJoinedAfter(PensionSchemeIdentifier schemeUid, DateTime joinedSchemeOnOrAfter);
		ICollection<EmployeePension> EmployeePensionsWhichAreActive();
		EmployeePension EmployeePensionWhichIsActive(PensionSchemeIdentifier pensionUid);
		EmployeePension EmployeePensionWhichIsActive(int pensionId);
		EmployeePension PrimaryPension();
        ICollection<EmployeePensionYTD> PensionYtds(EmployeePensionIdentifier employeePensionUid);
		EmployerAENotice EmployeeInvalidOptOutNotice();
		ICollection<UpdateHistory> EmployeeUpdateHistoriesWithinRange(DateTime start, DateTime end);
        ICollection<UpdateHistory> EmployeeUpdateHistoriesWithinPeriod(DateTime periodDate);
        /// <summary>
        /// A LinqSpecs Specification lets a caller pass any filter over EmployeeAE, while the other
        /// two overloads filter by enrolment type or by scheme.
        /// </summary>
        ICollection<EmployeeAE> EmployeeAutoEnrolments(Specification<EmployeeAE> specification);
        ICollection<EmployeeAE> EmployeeAutoEnrolments(EmployeeAutoEnrolmentType aeType);
        ICollection<EmployeeAE> EmployeeAutoEnrolments(PensionSchemeIdentifier schemeUid);
        UpdateHistory EmployeeUpdateHistory(DateTime? dateValidPensionNoticeReceived);
		ICollection<EmployeeAEInformationGiven> AEInformation(AEInformationGiven? aeType = default(AEInformationGiven?));
		ICollection<EmployeeAEInformationGiven> AEInformation(AEInformationGiven aeType, DateTime dateDue, DateTime? dateGiven);
	    ICollection<EmployeeAEInformationGiven> AEInformation(AEInformationGiven aeType, DateTime? dateGiven);
        ICollection<EmployeePostponement> EmployeePostponements(Specification<EmployeePostponement> specification);
	    #endregion

        /// <summary>
        /// A settable property exposing an IEmployeeNavigationDataProxy, the interface whose
        /// members take the employee identifier explicitly.
        /// </summary>
        IEmployeeNavigationDataProxy CacheObject { get; set; }
    }
}
