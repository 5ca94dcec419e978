/*
 * Declares the data-proxy side of company navigation: Get-prefixed counterparts of most queries in
 * ICompanyNavigation, with matching return types and parameters. The parameterless PDX-summary
 * query has no counterpart here. The employee upload query is named GetEmployeesToUpload rather
 * than after active employees.
 */
namespace PensionProviders.DomainServices.Interfaces.DataProxies.Navigation
{
    using PensionProviders.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;
    using System;
    using System.Collections.Generic;

    public interface ICompanyNavigationDataProxy : INavigationDataProxy
    {
        ICollection<PensionScheme> GetSchemesToUpload();
        ICollection<EmployeePension> GetEmployeePensionsToUpload();
        ICollection<EmployeePension> GetEmployeePensionsToUpload(List<int> payrollIds, DateTime since);
        ICollection<Employee> GetEmployeesToUpload();
        ICollection<AutoEnrolment> GetAutoenrolmentsToUpload();
        ICollection<PensionHistory> GetPensionHistoriesToUpload();
        ICollection<PensionHistory> GetPensionHistoriesToUpload(List<int> payrollIds);
        ICollection<UpdateHistory> GetUpdateHistoriesToUpload(DateTime since);
        /// <summary>
        /// Reference is capitalised, so callers using named arguments must spell it that way.
        /// </summary>
        ICollection<UpdateHistory> GetUpdateHistory(int Reference, DateTime processDate);
        ICollection<PensionScheme> GetSchemesToUpdate();
        ICollection<AEStatus> GetAeStatus();
        ICollection<PDXScheme> GetPDXPensionSchemes();
        ICollection<PensionScheme> GetPensionScheme(string providerRef);
        ICollection<DataServicesEmployee> GetEmployeesForPDXSummaries(List<string> payrollIDs);
        ICollection<EmployeeAutoEnrolment> GetEmployeeAutoEnrolments();
        /// <summary>
        /// This overload takes an ICollection of employee refs, while the payroll-id filters take a
        /// List, so any collection type can be passed here.
        /// </summary>
        ICollection<EmployeeAutoEnrolment> GetEmployeeAutoEnrolments(ICollection<int> employeeRefs);
        ICollection<EmployeeAutoEnrolment> GetEmployeeAutoEnrolments(int employeeRef);
        ICollection<AutoEnrolmentBand> GetAutoEnrolmentBands();
    }
}
