/*
 * Serves company-level employee, pension scheme, cost centre, department, pay type, notice,
 * enrolment-setting and re-enrolment lookups by forwarding every call to one injected data proxy.
 * No query logic lives here: the proxy is held from construction and each method returns its
 * result. Employee queries are copied with LINQ ToList<IEmployee>, which materialises the proxy's
 * sequence into a new list typed as the interface. Most other collections and single objects come
 * back exactly as the proxy returned them. There is no shared state beyond the proxy, so calls can
 * be made in any order.
 */
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using LinqSpecs;
using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Navigation
{
    /// <summary>
    /// Implements ICompanyNavigation by delegating every member to ICompanyNavigationDataProxy, so
    /// any behaviour on empty or unknown keys comes from the proxy rather than from this class.
    /// </summary>
    public class CompanyNavigation : ICompanyNavigation
    {
        /// <summary>
        /// The proxy is stored without a null check, so a null argument only shows up as a
        /// NullReferenceException when a method first dereferences DataProxy.
        /// </summary>
        public CompanyNavigation(ICompanyNavigationDataProxy compNavDataProxy)
        {
            DataProxy = compNavDataProxy;
        }

        /// <summary>
        /// Set only by the constructor; the private setter keeps callers from swapping the source
        /// after construction.
        /// </summary>
        private ICompanyNavigationDataProxy DataProxy { get; set; }

        /// <summary>
        /// ToList&lt;IEmployee&gt; copies the proxy's results into a fresh List, so callers can add
        /// or remove items without touching the proxy's sequence; a null result from the proxy
        /// would make ToList throw ArgumentNullException.
        /// </summary>
        public ICollection<IEmployee> Employees()
        {
            return DataProxy.GetEmployees().ToList<IEmployee>();
        }

        /// <summary>
        /// The reference array goes to the proxy unchanged, and the returned sequence is
        /// materialised into a new IEmployee list as in the parameterless overload.
        /// </summary>
        public ICollection<IEmployee> Employees(int[] employeeReferences)
        {
            return DataProxy.GetEmployees(employeeReferences).ToList<IEmployee>();
        }

        /// <summary>
        /// Both payrollIds and maxLength go to the proxy untouched; any meaning of maxLength is
        /// decided there.
        /// </summary>
        public ICollection<IEmployee> Employees(string[] payrollIds, int maxLength)
        {
            return DataProxy.GetEmployees(payrollIds, maxLength).ToList<IEmployee>();
        }

        /// <summary>
        /// Unlike the other employee queries, this returns the proxy's ICollection&lt;Employee&gt;
        /// as is, with no ToList copy and no conversion to IEmployee.
        /// </summary>
        public ICollection<Employee> EmployeesExcludingHistoricalLeavers(DateTime startOfTaxYear)
        {
            return DataProxy.GetEmployeesExcludingHistoricalLeavers(startOfTaxYear);
        }
        /// <summary>
        /// The frequencies collection is handed straight through, and the result is copied into a
        /// new IEmployee list like the other employee lists.
        /// </summary>
        public ICollection<IEmployee> EmployeesExcludingHistoricalLeaversWithPayFrequencies(DateTime startOfTaxYear, ICollection<EmployeePaymentPeriod> frequencies)
        {
            return DataProxy.GetEmployeesExcludingHistoricalLeaversWithPayFrequencies(startOfTaxYear, frequencies).ToList<IEmployee>();
        }

        /// <summary>
        /// Three overloads look an employee up by identifier, numeric reference or payroll id; a
        /// missing employee yields whatever the proxy returns for that case.
        /// </summary>
        public IEmployee Employee(EmployeeIdentifier employeeUid)
        {
            return DataProxy.GetEmployee(employeeUid);
        }

        public IEmployee Employee(int employeeReference)
        {
            return DataProxy.GetEmployee(employeeReference);
        }

        public IEmployee Employee(string payrollId)
        {
            return DataProxy.GetEmployee(payrollId);
        }

        /// <summary>
        /// A boolean check that avoids loading the employee when only existence matters.
        /// </summary>
        public bool EmployeeExists(EmployeeIdentifier employeeUid)
        {
            return DataProxy.DoesEmployeeExist(employeeUid);
        }

        /// <summary>
        /// The default null for employeeReferences is passed through as null, so what an omitted
        /// filter means is left to the proxy.
        /// </summary>
        public ICollection<EmployeeNonUKWorker> AllEmployeeNonUKWorkerDetails(int[] employeeReferences = null)
        {
            return DataProxy.GetAllEmployeeNonUKWorkerDetails(employeeReferences);
        }

        public ICollection<EmployeeNonUKWorker> EmployeeNonUKWorkerDetailsActiveSinceStagingDate(DateTime date)
        {
            return DataProxy.GetEmployeeNonUKWorkerDetailsSinceStagingDate(date);
        }

        /// <summary>
        /// As with the other optional-reference methods, null goes to the proxy unchanged, and the
        /// result is copied into a new IEmployee list.
        /// </summary>
        public ICollection<IEmployee> EmployeesForHillValley(int[] employeeReferences = null)
        {
            return DataProxy.GetEligibleEmployeesForHillValley(employeeReferences).ToList<IEmployee>();
        }

        /// <summary>
        /// Both the frequency and the optional reference filter, which may be null, are forwarded;
        /// no counting happens here.
        /// </summary>
        public bool AnyEmployeesWithPayFrequency(EmployeePaymentPeriod eFreq, int[] employeeReferences = null)
        {
            return DataProxy.DoAnyEmployeesHaveThisPayFrequency(eFreq, employeeReferences);
        }

        public ICollection<EmployeePostponement> EmployeesPostponedByType(AEPostponementType postponementType)
        {
            return DataProxy.GetEmployeesPostponedByType(postponementType);
        }

        /// <summary>
        /// ToList&lt;EmployeeLastUpdated&gt; only materialises the proxy's sequence into a new
        /// list, since the element type stays the same.
        /// </summary>
        public ICollection<EmployeeLastUpdated> GetActiveUKEmployeeLastUpdated()
        {
            return DataProxy.GetActiveUKEmployeeLastUpdated().ToList<EmployeeLastUpdated>();
        }

        /// <summary>
        /// The nullable return lets the proxy report no matching update as null instead of a
        /// sentinel date.
        /// </summary>
        public DateTime? GetLatestUKEmployeeUpdateEndingAfter(DateTime date)
        {
            return DataProxy.GetLatestUKEmployeeUpdateEndingAfter(date);
        }

        public ICollection<EmployeePostponement> EmployeePostponements(EmployeeIdentifier[] employees)
        {
            return DataProxy.GetEmployeePostponements(employees);
        }

        public ICollection<EmployeeAE> EmployeeAutoEnrolments(EmployeeIdentifier[] employeeUids)
        {
            return DataProxy.GetEmployeeAutoEnrolments(employeeUids);
        }

        public ICollection<EmployeePension> EmployeePensions(EmployeeIdentifier[] employeeUids)
        {
            return DataProxy.GetEmployeePensions(employeeUids);
        }

        public ICollection<EmployeePension> EmployeePensions(PensionSchemeIdentifier pensionUid)
        {
            return DataProxy.GetEmployeePensions(pensionUid);
        }

        public ICollection<CostCentre> CostCentres()
        {
            return DataProxy.GetCostCentres();
        }

        /// <summary>
        /// Guards against a null list before reaching the proxy; an empty but non-null list is
        /// still forwarded.
        /// </summary>
        public ICollection<CostCentre> CostCentres(List<IIdentifier> costCentreUids)
        {
            if (costCentreUids != null)
                return DataProxy.GetCostCentres(costCentreUids);

            // A null uid list returns null, not an empty collection, so callers must null-check
            // the result before enumerating it.
            return null;
        }

        public ICollection<Department> Departments()
        {
            return DataProxy.GetDepartments();
        }

        /// <summary>
        /// Follows the same null rule as the CostCentres overload: null input gives null output
        /// without a proxy call, and an empty list is still forwarded.
        /// </summary>
        public ICollection<Department> Departments(List<IIdentifier> departmentUids)
        {
            if (departmentUids != null)
                return DataProxy.GetDepartments(departmentUids);

            return null;
        }

        public ICollection<HillValleyPensionScheme> HillValleyPensionSchemes()
        {
            return DataProxy.GetHillValleyPensionSchemes();
        }

        public ICollection<PDXScheme> PDXPensionSchemes()
        {
            return DataProxy.GetPDXPensionSchemes();
        }

        public ICollection<PensionScheme> PensionSchemes()
        {
            return DataProxy.GetPensionSchemes();
        }

        public ICollection<PensionScheme> QualifyingPensionSchemes()
        {
            return DataProxy.GetQualifyingPensionSchemes();
        }

        public ICollection<PensionScheme> PensionSchemesWithProvider(AEProvider aeProvider)
        {
            return DataProxy.GetPensionSchemesWithProvider(aeProvider);
        }

        /// <summary>
        /// This string overload sits beside the AEProvider one, and the text is matched however the
        /// proxy chooses.
        /// </summary>
        public ICollection<PensionScheme> PensionSchemesWithProvider(string provider)
        {
            return DataProxy.GetPensionSchemesWithProvider(provider);
        }

        public PensionScheme PensionScheme(PensionSchemeIdentifier pensionUid)
        {
            return DataProxy.GetPensionScheme(pensionUid);
        }

        /// <summary>
        /// The integer id overload and the identifier overload both return a single scheme as the
        /// proxy gives it.
        /// </summary>
        public PensionScheme PensionScheme(int pensionId)
        {
            return DataProxy.GetPensionScheme(pensionId);
        }

        public bool PensionSchemeExists(PensionSchemeIdentifier pensionUid)
        {
            return DataProxy.DoesPensionSchemeExist(pensionUid);
        }

        public ICollection<AutoEnrolmentBand> CalculationBands()
        {
            return DataProxy.GetAutoEnrolmentBands();
        }

        /// <summary>
        /// Picks the band for one processing date; how that date is matched against band ranges is
        /// decided inside the proxy.
        /// </summary>
        public AutoEnrolmentBand CalculationBand(DateTime processDate)
        {
            return DataProxy.GetAutoEnrolmentBand(processDate);
        }

        public ICollection<PaymentType> PaymentTypes()
        {
            return DataProxy.GetPaymentTypes();
        }

        public PaymentType PaymentType(int paymentReference)
        {
            return DataProxy.GetPaymentType(paymentReference);
        }

        public ICollection<DeductionType> DeductionTypes()
        {
            return DataProxy.GetDeductionTypes();
        }

        public DeductionType DeductionType(int deductionReference)
        {
            return DataProxy.GetDeductionType(deductionReference);
        }

        public ICollection<UpdateHistory> EmployeeUpdateHistories(DateTime start, DateTime end)
        {
            return DataProxy.GetEmployeeUpdateHistories(start, end);
        }

        public ICollection<UpdateHistory> EmployeeUpdateHistories(DateTime start, DateTime end, EmployeeIdentifier[] employeeUids)
        {
            return DataProxy.GetEmployeeUpdateHistories(start, end, employeeUids);
        }

        /// <summary>
        /// The optional empRefs defaults to null and is forwarded as is.
        /// </summary>
        public ICollection<UpdateHistory> EmployeeUpdateHistoriesWhoHaveJoined(int[] empRefs = null)
        {
            return DataProxy.GetEmployeeUpdateHistoriesWhoHaveJoined(empRefs);
        }

        public ICollection<EmployeeCorrespondence> EmployeeNotices()
        {
            return DataProxy.GetEmployeeNotices();
        }

        public ICollection<EmployeeAEInformationGiven> EmployeeWorkerNotices(EmployeeIdentifier[] employeeUids)
        {
            return DataProxy.GetEmployeeWorkerNotices(employeeUids);
        }

        public ICollection<EmployeeAEInformationGiven> EmployeeWorkerNoticesPending()
        {
            return DataProxy.GetEmployeeWorkerNoticesPending();
        }

        public ICollection<EmployeeAEInformationGiven> EmployeeWorkerNoticesPending(AEInformationGiven infoType)
        {
            return DataProxy.GetEmployeeWorkerNoticesPending(infoType);
        }

        public ICollection<EmployeeAEPay> EmployeesPayValues(EmployeeIdentifier[] employeeUids)
        {
            return DataProxy.GetEmployeesPayValues(employeeUids);
        }

        public ICollection<EmployeeAEPay> EmployeesPayValuesWhoHaveJoined()
        {
            return DataProxy.GetEmployeesPayValuesWhoHaveJoined();
        }

        public ICollection<EmployerAENotice> WorkerNotices(EmployeeIdentifier[] employeeUids)
        {
            return DataProxy.GetWorkerNotices(employeeUids);
        }

        public ICollection<PensionHistory> PensionHistories(EmployeeIdentifier[] employeeUids)
        {
            return DataProxy.GetPensionHistories(employeeUids);
        }

        public ICollection<AutoEnrolmentSettings> AutoEnrolmentSettings()
        {
            return DataProxy.GetAutoEnrolmentSettings();
        }

        /// <summary>
        /// The singular form returns one settings object, while AutoEnrolmentSettings above returns
        /// the whole collection.
        /// </summary>
        public AutoEnrolmentSettings AutoEnrolmentSetting()
        {
            return DataProxy.GetAutoEnrolmentSetting();
        }

        public ICollection<AutoEnrolmentSettingsOverride> AutoEnrolmentSettingsOverride()
        {
            return DataProxy.GetAutoEnrolmentSettingsOverride();
        }

        public PostStagingDateDetails PostStagingDateDetails()
        {
            return DataProxy.GetPostStagingDateDetails();
        }

        public ICollection<EmployeeEnrolmentExclusion> EmployeeEnrolmentExclusions(int[] employeeRefs)
        {
            return DataProxy.GetEmployeeEnrolmentExclusions(employeeRefs);
        }

        /// <summary>
        /// The reference array is forwarded, and the result is copied into a new IEmployee list so
        /// callers can change the starting list freely.
        /// </summary>
        public ICollection<IEmployee> InitialEmployeeListForCyclicalReenrolment(int[] employeeRefs)
        {
            return DataProxy.GetInitialEmployeeListForCyclicalReenrolment(employeeRefs).ToList<IEmployee>();
        }

        /// <summary>
        /// The Exact and Nearest variants both take a nullable date and forward it unchanged,
        /// including null.
        /// </summary>
        public CyclicalReenrolmentDetailsHistory ExactCyclicalReenrolmentDetails(DateTime? date)
        {
            return DataProxy.GetExactCyclicalReenrolmentDetails(date);
        }

        public CyclicalReenrolmentDetailsHistory NearestCyclicalReenrolmentDetails(DateTime? date)
        {
            return DataProxy.GetNearestCyclicalReenrolmentDetails(date);
        }

        /// <summary>
        /// Returns the proxy's count directly; nothing is loaded here to compute it.
        /// </summary>
        public int CyclicalReenrolmentDetailsCount()
        {
            return DataProxy.GetCyclicalReenrolmentDetailsCount();
        }

        public CyclicalReenrolmentDetailsHistory EarliestCyclicalReenrolmentDetails()
        {
            return DataProxy.GetEarliestCyclicalReenrolmentDetails();
        }

        public ICollection<CyclicalReenrolmentDetailsHistory> GetCyclicalReenrolmentDetailsHistory()
        {
            return DataProxy.GetCyclicalReenrolmentDetailsHistory();
        }
    }
}
