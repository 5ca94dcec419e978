/*
 * Declares the navigation queries a company exposes over its pension data, each returning a
 * collection of types from the Projections namespace. Most queries select records to upload or
 * update. Overloads take the same query and add payroll ids, a since date, a provider reference or
 * employee references as arguments.
 */
namespace PensionProviders.DomainServices.Interfaces.DataProxies.Navigation
{
    using PensionProviders.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;
    using System;
    using System.Collections.Generic;

    public interface ICompanyNavigation : INavigation
    {
        ICollection<PensionScheme> SchemesToUpload();
        ICollection<EmployeePension> EmployeePensionsToUpload();
        ICollection<EmployeePension> EmployeePensionsToUpload(List<int> payrollIds, DateTime since);
        ICollection<Employee> ActiveEmployeesToUpload();
        ICollection<AutoEnrolment> AutoenrolmentsToUpload();
        ICollection<PensionHistory> PensionHistoriesToUpload();
        ICollection<PensionHistory> PensionHistoriesToUpload(List<int> payrollIds);
        ICollection<UpdateHistory> UpdateHistoriesToUpload(DateTime since);
        /// <summary>
        /// The parameter Reference is capitalised, unlike the others, and callers using named
        /// arguments must spell it exactly that way.
        /// </summary>
        ICollection<UpdateHistory> UpdateHistory(int Reference, DateTime processDate);
        ICollection<PensionScheme> SchemesToUpdate();
        ICollection<AEStatus> AeStatus();
        ICollection<PDXScheme> PDXPensionSchemes();
        ICollection<PensionScheme> PensionScheme(string providerRef);
        ICollection<DataServicesEmployee> EmployeesForPDXSummaries();
        /// <summary>
        /// Payroll ids here are strings, whereas the pension-upload overloads take integer payroll
        /// ids.
        /// </summary>
        ICollection<DataServicesEmployee> EmployeesForPDXSummaries(List<string> payrollIDs);
        ICollection<EmployeeAutoEnrolment> EmployeeAutoEnrolments();
        ICollection<EmployeeAutoEnrolment> EmployeeAutoEnrolments(ICollection<int> employeeRefs);
        ICollection<EmployeeAutoEnrolment> EmployeeAutoEnrolments(int employeeRef);
        ICollection<AutoEnrolmentBand> AutoEnrolmentBands();
    }
}
