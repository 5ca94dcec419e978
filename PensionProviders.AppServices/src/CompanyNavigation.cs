/*
 * Gives the upload and sync code a company's pension-related records through the
 * ICompanyNavigation interface, passing every query straight to the data proxy supplied at
 * construction. No method filters, caches or changes what the proxy returns, so the proxy alone
 * decides what each collection holds and what arguments such as scheme IDs, payroll IDs or the
 * since date mean. Overloads differ only in which proxy overload they reach.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using PensionProviders.DomainServices.Interfaces.DataProxies.Navigation;
using PensionProviders.DomainServices.Projections;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// Holds no state but the proxy, so one instance can serve any number of calls in any order.
    /// </summary>
    public class CompanyNavigation : ICompanyNavigation
    {
        /// <summary>
        /// Set once in the constructor and never checked; a null proxy shows up only as a
        /// NullReferenceException at the first query.
        /// </summary>
        private readonly ICompanyNavigationDataProxy _proxy;

        public CompanyNavigation(ICompanyNavigationDataProxy proxy)
        {
            _proxy = proxy;
        }

        public ICollection<Employee> ActiveEmployeesToUpload()
        {
            return _proxy.GetEmployeesToUpload();
        }

        public ICollection<AutoEnrolment> AutoenrolmentsToUpload()
        {
            return _proxy.GetAutoenrolmentsToUpload();
        }

        /// <summary>
        /// Scheme IDs and the since date go to the proxy unchanged; the parameterless overload
        /// below reaches the proxy's parameterless query instead.
        /// </summary>
        public ICollection<EmployeePension> EmployeePensionsToUpload(List<int> schemeIDs, DateTime since)
        {
            return _proxy.GetEmployeePensionsToUpload(schemeIDs, since);
        }

        public ICollection<EmployeePension> EmployeePensionsToUpload()
        {
            return _proxy.GetEmployeePensionsToUpload();
        }

        public ICollection<PensionHistory> PensionHistoriesToUpload()
        {
            return _proxy.GetPensionHistoriesToUpload();
        }

        public ICollection<PensionHistory> PensionHistoriesToUpload(List<int> payrollIDs)
        {
            return _proxy.GetPensionHistoriesToUpload(payrollIDs);
        }

        public ICollection<PensionScheme> SchemesToUpload()
        {
            return _proxy.GetSchemesToUpload();
        }

        public ICollection<UpdateHistory> UpdateHistoriesToUpload(DateTime since)
        {
            return _proxy.GetUpdateHistoriesToUpload(since);
        }

        public ICollection<UpdateHistory> UpdateHistory(int reference, DateTime processDate)
        {
            return _proxy.GetUpdateHistory(reference, processDate);
        }

        public ICollection<PensionScheme> SchemesToUpdate()
        {
            return _proxy.GetSchemesToUpdate();
        }

        public ICollection<AEStatus> AeStatus()
        {
            return _proxy.GetAeStatus();
        }

        public ICollection<PDXScheme> PDXPensionSchemes()
        {
            return _proxy.GetPDXPensionSchemes();
        }

        public ICollection<PensionScheme> PensionScheme(string providerRef)
        {
            return _proxy.GetPensionScheme(providerRef);
        }

        public ICollection<DataServicesEmployee> EmployeesForPDXSummaries()
        {
            // The cast decides which proxy overload a bare null binds to: the List<string> one,
            // which the payroll-ID overload below also calls.
            return _proxy.GetEmployeesForPDXSummaries((List<string>)null);
        }

        public ICollection<DataServicesEmployee> EmployeesForPDXSummaries(List<string> payrollIDs)
        {
            return _proxy.GetEmployeesForPDXSummaries(payrollIDs);
        }

        /// <summary>
        /// The three EmployeeAutoEnrolments overloads reach the matching proxy overloads: all
        /// enrolments, those for a set of employee references, or those for one reference.
        /// </summary>
        public ICollection<EmployeeAutoEnrolment> EmployeeAutoEnrolments()
        {
            return _proxy.GetEmployeeAutoEnrolments();
        }

        public ICollection<EmployeeAutoEnrolment> EmployeeAutoEnrolments(ICollection<int> employeeRefs)
        {
            return _proxy.GetEmployeeAutoEnrolments(employeeRefs);
        }

        public ICollection<EmployeeAutoEnrolment> EmployeeAutoEnrolments(int employeeRef)
        {
            return _proxy.GetEmployeeAutoEnrolments(employeeRef);
        }

        public ICollection<AutoEnrolmentBand> AutoEnrolmentBands()
        {
            return _proxy.GetAutoEnrolmentBands();
        }
    }
}
