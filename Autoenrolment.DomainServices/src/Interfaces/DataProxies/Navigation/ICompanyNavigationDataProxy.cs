/*
 * Declares the company-wide query surface of the autoenrolment navigation layer. No member here
 * takes a single owning employee. Each call returns company data, or a subset chosen by arrays of
 * integer employee references, payroll id strings or EmployeeIdentifier values, or by IIdentifier
 * lists. Multi-row queries return ICollection of projection types, keyed lookups return a single
 * projection, and existence checks return bool. The interface extends INavigationDataProxy, so an
 * implementation also has to meet that base contract.
 */
using System;
using System.Collections.Generic;

using Autoenrolment.DomainServices.Projections;

using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation
{
	public interface ICompanyNavigationDataProxy : INavigationDataProxy
	{
		ICollection<Employee> GetEmployees();
		/// <summary>
		/// Across these overloads employees are selected by integer employee reference, by payroll
		/// id string, or, in GetEmployee, by EmployeeIdentifier. The filters are plain arrays, so
		/// callers holding lists must convert them first.
		/// </summary>
		ICollection<Employee> GetEmployees(int[] employeeReferences);
		ICollection<Employee> GetEmployees(string[] payrollIds, int maxLength);
		ICollection<Employee> GetEmployeesExcludingHistoricalLeavers(DateTime startOfTaxYear);
		/// <summary>
		/// Takes the same tax-year start date as GetEmployeesExcludingHistoricalLeavers, plus a
		/// collection of EmployeePaymentPeriod values that narrows the result by pay frequency.
		/// </summary>
		ICollection<Employee> GetEmployeesExcludingHistoricalLeaversWithPayFrequencies(DateTime startOfTaxYear, ICollection<EmployeePaymentPeriod> frequencies);
		Employee GetEmployee(EmployeeIdentifier employeeUid);
		Employee GetEmployee(int employeeReference);
		Employee GetEmployee(string payrollId);
		bool DoesEmployeeExist(EmployeeIdentifier employeeUid);

		/// <summary>
		/// Omitting employeeReferences passes null, and how null is treated is left to the
		/// implementation. Callers should not assume that an empty array and null behave alike.
		/// </summary>
		ICollection<EmployeeNonUKWorker> GetAllEmployeeNonUKWorkerDetails(int[] employeeReferences = null);
		ICollection<EmployeeNonUKWorker> GetEmployeeNonUKWorkerDetailsSinceStagingDate(DateTime date);
		ICollection<Employee> GetEligibleEmployeesForHillValley(int[] employeeReferences = null);
		ICollection<EmployeeLastUpdated> GetActiveUKEmployeeLastUpdated();
		DateTime? GetLatestUKEmployeeUpdateEndingAfter(DateTime date);
		/// <summary>
		/// As with GetAllEmployeeNonUKWorkerDetails and GetEligibleEmployeesForHillValley, the
		/// reference filter is optional and defaults to null.
		/// </summary>
		bool DoAnyEmployeesHaveThisPayFrequency(EmployeePaymentPeriod eFreq, int[] employeeReferences = null);

		ICollection<EmployeePostponement> GetEmployeesPostponedByType(AEPostponementType postponementType);
		ICollection<EmployeePostponement> GetEmployeePostponements(EmployeeIdentifier[] employeeUids);

		ICollection<CostCentre> GetCostCentres();
		/// <summary>
		/// Cost-centre and department filters take a List&lt;IIdentifier&gt; rather than a typed
		/// identifier array. Any IIdentifier compiles here, so the compiler does not check that the
		/// identifiers are of the right kind.
		/// </summary>
		ICollection<CostCentre> GetCostCentres(List<IIdentifier> costCentreUids);
		ICollection<Department> GetDepartments();
		ICollection<Department> GetDepartments(List<IIdentifier> departmentUids);

		ICollection<HillValleyPensionScheme> GetHillValleyPensionSchemes();

		ICollection<PDXScheme> GetPDXPensionSchemes();

		ICollection<PensionScheme> GetPensionSchemes();
		ICollection<PensionScheme> GetQualifyingPensionSchemes();
		/// <summary>
		/// The provider can be given as an AEProvider value or as a plain string, and both
		/// overloads return a collection of PensionScheme.
		/// </summary>
		ICollection<PensionScheme> GetPensionSchemesWithProvider(AEProvider aeProvider);
		ICollection<PensionScheme> GetPensionSchemesWithProvider(string provider);
		/// <summary>
		/// Pension schemes are looked up by PensionSchemeIdentifier or by an integer pension id, in
		/// the same way as the employee lookups above.
		/// </summary>
		PensionScheme GetPensionScheme(PensionSchemeIdentifier pensionUid);
		PensionScheme GetPensionScheme(int pensionId);
		bool DoesPensionSchemeExist(PensionSchemeIdentifier pensionUid);
		ICollection<AutoEnrolmentBand> GetAutoEnrolmentBands();
		/// <summary>
		/// Returns one band for the given process date, whereas GetAutoEnrolmentBands returns the
		/// whole collection.
		/// </summary>
		AutoEnrolmentBand GetAutoEnrolmentBand(DateTime processDate);

		ICollection<PaymentType> GetPaymentTypes();
		PaymentType GetPaymentType(int paymentReference);
		ICollection<DeductionType> GetDeductionTypes();
		DeductionType GetDeductionType(int deductionReference);

		ICollection<UpdateHistory> GetEmployeeUpdateHistories(DateTime start, DateTime end);
		ICollection<UpdateHistory> GetEmployeeUpdateHistories(DateTime start, DateTime end, EmployeeIdentifier[] employeeUids);
		ICollection<UpdateHistory> GetEmployeeUpdateHistoriesWhoHaveJoined(int[] empRefs);
		ICollection<EmployeeCorrespondence> GetEmployeeNotices();
		ICollection<EmployeeAEInformationGiven> GetEmployeeWorkerNotices(EmployeeIdentifier[] employeeUids);
		ICollection<EmployeeAEInformationGiven> GetEmployeeWorkerNoticesPending();
		ICollection<EmployeeAEInformationGiven> GetEmployeeWorkerNoticesPending(AEInformationGiven infoType);

		ICollection<EmployeeAEPay> GetEmployeesPayValues(EmployeeIdentifier[] employeeUids);
		ICollection<EmployeeAEPay> GetEmployeesPayValuesWhoHaveJoined();

		ICollection<AutoEnrolmentSettings> GetAutoEnrolmentSettings();
		AutoEnrolmentSettings GetAutoEnrolmentSetting();
		ICollection<AutoEnrolmentSettingsOverride> GetAutoEnrolmentSettingsOverride();
		PostStagingDateDetails GetPostStagingDateDetails();
		ICollection<EmployeeAE> GetEmployeeAutoEnrolments(EmployeeIdentifier[] employeeUids);
		ICollection<EmployeePension> GetEmployeePensions(EmployeeIdentifier[] employeeUids);
		ICollection<EmployeePension> GetEmployeePensions(PensionSchemeIdentifier pensionUid);
		ICollection<EmployerAENotice> GetWorkerNotices(EmployeeIdentifier[] employeeUids);
		ICollection<PensionHistory> GetPensionHistories(EmployeeIdentifier[] employeeUids);

		ICollection<EmployeeEnrolmentExclusion> GetEmployeeEnrolmentExclusions(int[] employeeRefs);

		ICollection<Employee> GetInitialEmployeeListForCyclicalReenrolment(int[] employeeRefs);

		/// <summary>
		/// The exact and nearest lookups both accept a nullable date. The count, earliest and
		/// full-history members let a caller see whether any record exists before asking for a
		/// particular one.
		/// </summary>
		CyclicalReenrolmentDetailsHistory GetExactCyclicalReenrolmentDetails(DateTime? date);
		CyclicalReenrolmentDetailsHistory GetNearestCyclicalReenrolmentDetails(DateTime? date);
		int GetCyclicalReenrolmentDetailsCount();
		CyclicalReenrolmentDetailsHistory GetEarliestCyclicalReenrolmentDetails();
		ICollection<CyclicalReenrolmentDetailsHistory> GetCyclicalReenrolmentDetailsHistory();
	}
}
