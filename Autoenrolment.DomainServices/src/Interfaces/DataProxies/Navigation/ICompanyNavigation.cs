using Autoenrolment.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation
{
    /// <summary>
    /// Company Navigation contract.
    /// </summary>
    public interface ICompanyNavigation : INavigation
    {
        /// <summary>
        /// List of employees in the company.
        /// </summary>
        /// <returns>The list of employees.</returns>
        ICollection<IEmployee> Employees();

        /// <summary>
        /// List of employees in the company.
        /// </summary>
        /// <param name="employeeReferences">The employee references.</param>
        /// <returns>The specified employees.</returns>
        ICollection<IEmployee> Employees(int[] employeeReferences);
        /// <summary>
        /// List of employees in the company.
        /// </summary>
        /// <param name="payrollIds">The employee payroll Ids.</param>
        /// <param name="maxLength">The maxiumum length of the employee payroll Ids.</param>
        /// <returns>The specified employees.</returns>
        ICollection<IEmployee> Employees(string[] payrollIds, int maxLength);

        /// <summary>
        /// Gets the employees excluding historical leavers.
        /// </summary>
        /// <param name="startOfTaxYear">The start of tax year.</param>
        /// <returns>Collection of employees.</returns>
        ICollection<Employee> EmployeesExcludingHistoricalLeavers(DateTime startOfTaxYear);

        /// <summary>
        /// Gets the employees excluding historical leavers.
        /// </summary>
        /// <param name="startOfTaxYear">The start of tax year.</param>
        /// <param name="frequencies">The pay frequencies.</param>
        /// <returns>Collection of employees.</returns>
        ICollection<IEmployee> EmployeesExcludingHistoricalLeaversWithPayFrequencies(DateTime startOfTaxYear, ICollection<EmployeePaymentPeriod> frequencies);

        /// <summary>
        /// Get employees details using employee reference.
        /// </summary>
        /// <param name="employeeUid">The employee identifier.</param>
        /// <returns>Employee projection</returns>
        IEmployee Employee(EmployeeIdentifier employeeUid);
        
        /// <summary>
        /// Get employees details using employee reference.
        /// </summary>
        /// <param name="employeeReference">the employee reference</param>
        /// <returns>Employee projection</returns>
        IEmployee Employee(int employeeReference);

        /// <summary>
        /// Gets the employee.
        /// </summary>
        /// <param name="payrollId">The payroll identifier.</param>
        /// <returns>Employee projection</returns>
        IEmployee Employee(string payrollId);

        /// <summary>Gets a value indicating whether the employee with the identifier exists already or not.</summary>
        /// <param name="employeeUid">The employee identifier.</param>
        /// <returns>True if the employee is on the database, FAlse otherwise.</returns>
        bool EmployeeExists(EmployeeIdentifier employeeUid);

        /// <summary>
        /// Gets the details of all employee non uk worker specified, or all overseas workers.
        /// </summary>
        /// <param name="employeeReferences">The employee references which or overseas.</param>
        /// <returns>Details of all employee overseas.</returns>
        ICollection<EmployeeNonUKWorker> AllEmployeeNonUKWorkerDetails(int[] employeeReferences = null);

        /// <summary>
        /// Gets the details of all employee non uk worker specified, or all overseas workers.
        /// </summary>
        /// <param name="date">The date which to use as the end date to check for employee employment duration is valid against this date</param>
        /// <returns>Details of all employee overseas.</returns>
        ICollection<EmployeeNonUKWorker> EmployeeNonUKWorkerDetailsActiveSinceStagingDate(DateTime date);

        /// <summary>
        /// List of employees in the company for Hill Valley (TER-9297).
        /// </summary>
        /// <returns>The list of employees for Hill Valley.</returns>
        ICollection<IEmployee> EmployeesForHillValley(int[] employeeReferences = null);

        /// <summary>
        /// Gets the active UK employee last updated.
        /// </summary>
        /// <returns>Collection of references and last updated date</returns>
        ICollection<EmployeeLastUpdated> GetActiveUKEmployeeLastUpdated();

        /// <summary>
        /// Gets the latest UK employee update ending after the specified date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns>The latest end date of the most recent employee update.</returns>
        DateTime? GetLatestUKEmployeeUpdateEndingAfter(DateTime date);

        /// <summary>Does there exist employees with pay frequency.</summary>
        /// <param name="eFreq">The e frequency.</param>
        /// <param name="employeeReferences">The employee references.</param>
        /// <returns>True if value is found, False otherwise.</returns>
        bool AnyEmployeesWithPayFrequency(EmployeePaymentPeriod eFreq, int[] employeeReferences = null);

        /// <summary>
        /// Get employees by postponement type
        /// </summary>
        /// <param name="postponementType">The required postponementType to return</param>
        /// <returns>Details of employees with the requested postponement type</returns>
        ICollection<EmployeePostponement> EmployeesPostponedByType(AEPostponementType postponementType);

        /// <summary>
        /// Gets the employee postponements.
        /// </summary>
        /// <returns>Collection of employee postponements</returns>
        ICollection<EmployeePostponement> EmployeePostponements(EmployeeIdentifier[] employeeUids);

        /// <summary>
        /// Cost Centres for company.
        /// </summary>
        /// <returns>employees cost centres</returns>
        ICollection<CostCentre> CostCentres();

        /// <summary>
        /// Cost Centres for company.
        /// </summary>
        /// <returns>savings cost centres</returns>
        ICollection<CostCentre> CostCentres(List<IIdentifier> costCentreUids);

        /// <summary>
        /// Departments for company.
        /// </summary>
        /// <returns>employees cost centres</returns>
        ICollection<Department> Departments();

        /// <summary>
        /// Departments for company.
        /// </summary>
        /// <returns>savings cost centres</returns>
        ICollection<Department> Departments(List<IIdentifier> departmentUids);

        /// <summary>
        /// Hill Valley Pension Schemes for company.
        /// </summary>
        /// <returns>HillValley Schemes</returns>
        ICollection<HillValleyPensionScheme> HillValleyPensionSchemes();

        /// <summary>
        /// PDX Pension Schemes for company.
        /// </summary>
        /// <returns>PDX Schemes</returns>
        ICollection<PDXScheme> PDXPensionSchemes();

        /// <summary>
        /// Pension Schemes for company.
        /// </summary>
        /// <returns>Schemes</returns>
        ICollection<PensionScheme> PensionSchemes();

        /// <summary>
        /// Gets the employee active pension schemes.
        /// </summary>
        /// <returns>
        /// Collection of employee pension schemes
        /// </returns>
        ICollection<PensionScheme> QualifyingPensionSchemes();

        /// <summary>
        /// Gets the employee pension schemes.
        /// </summary>
        /// <param name="aeProvider"></param>
        /// <returns></returns>
        ICollection<PensionScheme> PensionSchemesWithProvider(AEProvider aeProvider);

        /// <summary>
        /// Gets the employee pension schemes.
        /// </summary>
        /// <returns></returns>
        ICollection<PensionScheme> PensionSchemesWithProvider(string aeProvider);

        /// <summary>
        /// Get Pension Scheme by uid if it exists.
        /// </summary>
        /// <param name="pensionUid">The pension uid.</param>
        /// <returns>The pension scheme projection</returns>
        PensionScheme PensionScheme(PensionSchemeIdentifier pensionUid);

        /// <summary>
        /// Gets the pension scheme.
        /// </summary>
        /// <param name="pensionId">The pension id.</param>
        /// <returns>The pension scheme</returns>
        PensionScheme PensionScheme(int pensionId);

        /// <summary>Does there exist employees with pay frequency.</summary>
        /// <param name="pensionUid">The scheme unique identifier.</param>
        /// <returns>True if value is found, False otherwise.</returns>
        bool PensionSchemeExists(PensionSchemeIdentifier pensionUid);

        /// <summary>
        /// List of all Autoenrolment Bands for company.
        /// </summary>
        /// <returns>Autoenrolment Bands data</returns>
        ICollection<AutoEnrolmentBand> CalculationBands();

        /// <summary>
        /// The autoenrolment calculation band for the given processing date.
        /// </summary>
        /// <param name="processDate">The process date.</param>
        /// <returns>The autoenrolment calculation band for the given processing date.</returns>
        AutoEnrolmentBand CalculationBand(DateTime processDate);

        /// <summary>
        /// List of all payment types for company.
        /// </summary>
        /// <returns>Payment types data</returns>
        ICollection<PaymentType> PaymentTypes();

        /// <summary>
        /// Number of payments
        /// </summary>
        /// <param name="paymentReference"></param>
        /// <returns></returns>
        PaymentType PaymentType(int paymentReference);

        /// <summary>
        /// List of all payment types for company.
        /// </summary>
        /// <returns>Deduction types data</returns>
        ICollection<DeductionType> DeductionTypes();

        /// <summary>
        /// List of all deduction types for company.
        /// </summary>
        /// <returns>Deduction types data</returns>
        DeductionType DeductionType(int deductionReference);

        /// <summary>
        /// List of all employee history for company in specified date range with changes
        /// </summary>
        /// <param name="start">The start date.</param>
        /// <param name="end">The end date.</param>
        /// <returns>Update history data</returns>
        ICollection<UpdateHistory> EmployeeUpdateHistories(DateTime start, DateTime end);

        /// <summary>
        /// List of all employee history for company in specified date range with changes
        /// </summary>
        /// <param name="start">The start date.</param>
        /// <param name="end">The end date.</param>
        /// <param name="employeeUids">The employeeUid</param>
        /// <returns>Update history data</returns>
        ICollection<UpdateHistory> EmployeeUpdateHistories(DateTime start, DateTime end, EmployeeIdentifier[] employeeUids);

        /// <summary>
        /// List of all employees joined
        /// </summary>
        /// <param name="empRefs">List of employee refs to look for</param>
        /// <returns>Update history data</returns>
        ICollection<UpdateHistory> EmployeeUpdateHistoriesWhoHaveJoined(int[] empRefs = null);

        /// <summary>
        /// List of all employee correspondence for company
        /// </summary>
        /// <returns>Employee Notice data</returns>
        ICollection<EmployeeCorrespondence> EmployeeNotices();

        /// <summary>
        /// List of all employee information given
        /// </summary>
        /// <returns>Employee information given data</returns>
        ICollection<EmployeeAEInformationGiven> EmployeeWorkerNotices(EmployeeIdentifier[] employeeUids);

        /// <summary>
        /// List of all employee information given for only outstanding letters
        /// </summary>
        /// <returns>Employee information given data</returns>
        ICollection<EmployeeAEInformationGiven> EmployeeWorkerNoticesPending();

        /// <summary>
        /// List of all employee information given for only outstanding letters
        /// </summary>
        /// <param name="infoType">The type of information given.</param>
        /// <returns>Employee information given data</returns>
        ICollection<EmployeeAEInformationGiven> EmployeeWorkerNoticesPending(AEInformationGiven infoType);

        /// <summary>
        /// Gets the employees pay values.
        /// </summary>
        /// <param name="employeeUids">The employee uids.</param>
        /// <returns>Employee information given data</returns>
        ICollection<EmployeeAEPay> EmployeesPayValues(EmployeeIdentifier[] employeeUids);

        /// <summary>
        /// Gets the employee pay projection values for employees who joined.
        /// </summary>
        /// <returns></returns>
        ICollection<EmployeeAEPay> EmployeesPayValuesWhoHaveJoined();

        /// <summary>
        /// Gets the auto enrolment settings.
        /// </summary>
        /// <returns>Auto Enrolment Settings.</returns>
        /// <remarks>Section for generic settings applicable to an auto enrolled employee. </remarks>
        ICollection<AutoEnrolmentSettings> AutoEnrolmentSettings();

        /// <summary>
        /// Gets the auto enrolment setting.
        /// </summary>
        /// <returns>Auto Enrolment Setting.</returns>
        /// <remarks>Section for generic settings applicable to an auto enrolled employee. </remarks>
        AutoEnrolmentSettings AutoEnrolmentSetting();

        /// <summary>
        /// Gets the auto enrolment settings override.
        /// </summary>
        /// <returns>Auto Enrolment override settings list.</returns>
        /// <remarks>Auto enrolment override as a list.</remarks>
        ICollection<AutoEnrolmentSettingsOverride> AutoEnrolmentSettingsOverride();

        /// <summary>
        /// Gets the post staging date details.
        /// </summary>
        /// <returns>The post staging date details.</returns>
        PostStagingDateDetails PostStagingDateDetails();

        /// <summary>
        /// Gets the clients employee auto enrolments.
        /// </summary>
        /// <remarks>Section for to read in the auto-enrolment history for the employees</remarks>
        /// <returns>Employee auto enrolment history</returns>
        ICollection<EmployeeAE> EmployeeAutoEnrolments(EmployeeIdentifier[] employeeUids);

        /// <summary>
        /// Gets the employee pensions.
        /// </summary>
        /// <returns>
        /// Employee pension details
        /// </returns>
        /// <remarks>Pension section</remarks>
        ICollection<EmployeePension> EmployeePensions(EmployeeIdentifier[] employeeUids);

        /// <summary>
        /// Gets the worker's notices - those issued by the employer.
        /// </summary>
        /// <remarks>Section for to read in the auto-enrolment history for the employees</remarks>
        /// <returns>Employee auto enrolment history</returns>
        ICollection<EmployerAENotice> WorkerNotices(EmployeeIdentifier[] employeeUids);

        /// <summary>
        /// Gets the employee's pension history.
        /// </summary>
        /// <returns>The pension history.</returns>
        ICollection<PensionHistory> PensionHistories(EmployeeIdentifier[] employeeUids);

        /// <summary>
        /// Gets the employees in a specific pension scheme.
        /// </summary>
        /// <param name="pensionUid">The pension uid.</param>
        /// <returns>The pension scheme</returns>
        ICollection<EmployeePension> EmployeePensions(PensionSchemeIdentifier pensionUid);

        /// <summary>
        /// Gets the employee enrolment exclusions.
        /// </summary>
        /// <param name="employeeRefs">The employee refs.</param>
        /// <returns>Employee exclusion projections</returns>
        ICollection<EmployeeEnrolmentExclusion> EmployeeEnrolmentExclusions(int[] employeeRefs);

        /// <summary>
        /// Initials employee list without any assessment for cyclical re enrolment.
        /// </summary>
        /// <param name="employeeRefs">The employee refs.</param>
        /// <returns>Employee exclusion projections</returns>
        ICollection<IEmployee> InitialEmployeeListForCyclicalReenrolment(int[] employeeRefs);

        /// <summary>
        /// Exacts the cyclical re enrolment details.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns>return item</returns>
        Autoenrolment.DomainServices.Projections.CyclicalReenrolmentDetailsHistory ExactCyclicalReenrolmentDetails(DateTime? date);

        /// <summary>
        /// Nears the cyclical re enrolment details.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns>nearest date</returns>
        Autoenrolment.DomainServices.Projections.CyclicalReenrolmentDetailsHistory NearestCyclicalReenrolmentDetails(DateTime? date);

        /// <summary>
        /// Cyclicals the re enrolment details count.
        /// </summary>
        /// <returns>
        /// count number
        /// </returns>
        int CyclicalReenrolmentDetailsCount();

        /// <summary>
        /// Earliests the cyclical re enrolment details.
        /// </summary>
        /// <returns>
        /// return items
        /// </returns>
        Autoenrolment.DomainServices.Projections.CyclicalReenrolmentDetailsHistory EarliestCyclicalReenrolmentDetails();

        /// <summary>
        /// Gets the cyclical re enrolment details history.
        /// </summary>
        /// <returns>return items</returns>
        ICollection<Autoenrolment.DomainServices.Projections.CyclicalReenrolmentDetailsHistory> GetCyclicalReenrolmentDetailsHistory();
    }
}
