/*
 * Provides company-level lookups for the timesheet import by passing each call unchanged to the
 * ICompanyNavigationDataProxy given to the constructor. The class holds no state besides that
 * proxy. It adds no filtering, caching or argument checking of its own, so every result and every
 * rule about arguments comes from the proxy.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.CrossCutting.Attributes;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ImportTimesheets.DomainServices.Interfaces.DataProxies.Navigation;
using ImportTimesheets.DomainServices.Projections;

namespace ImportTimesheets.DomainServices.Navigation
{
    public class CompanyNavigation : ICompanyNavigation
    {
        #region [ Constructors ]

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public CompanyNavigation(ICompanyNavigationDataProxy compNavDataProxy)
        {
            // The proxy is stored without a null check, so a null proxy only shows up as a
            // NullReferenceException on the first forwarded call.
            this.DataProxy = compNavDataProxy;
        }

        #endregion

        #region [ Properties ]

        private ICompanyNavigationDataProxy DataProxy { get; set; }

        #endregion

        public ICollection<TimesheetsEmployee> TimesheetsEmployees(bool includeHistoricalLeavers, bool includeCurrentLeaders, bool includeOnHold, bool includeOnHoliday, ICollection<int> employeeReferences)
        {
            return this.DataProxy.TimesheetsEmployees(includeHistoricalLeavers, includeCurrentLeaders, includeOnHold, includeOnHoliday, employeeReferences);
        }

        /// <summary>
        /// The default null employeeReferences is passed straight to
        /// GetEmployeeOnlineAccessSettings, which decides what null means.
        /// </summary>
        public ICollection<EmployeeOnlineAccessSettings> EmployeeOnlineAccessSettings(Int32[] employeeReferences = null)
        {
            return this.DataProxy.GetEmployeeOnlineAccessSettings(employeeReferences);
        }

        /// <summary>
        /// This is an explicit interface implementation, so the string[] overload can be called
        /// only through an ICompanyNavigation reference, not through a CompanyNavigation one.
        /// </summary>
        ICollection<TimesheetsEmployee> ICompanyNavigation.TimesheetsEmployees(string[] payrollId)
        {
            return this.DataProxy.TimesheetsEmployees(payrollId);
        }

        public ICollection<EmployeePayment> EmployeePayments(Int32[] employeeReferences)
        {
            return DataProxy.EmployeePayments(employeeReferences);
        }

        public ICollection<TimesheetsEmployeeIdentification> TimesheetsEmployeeIdentifiers(Int32[] employeeReferences)
        {
            return this.DataProxy.TimesheetsEmployeeIdentifiers(employeeReferences);
        }

        public DateTime GetStartOfTaxYear()
        {
            return this.DataProxy.GetStartOfTaxYear();
        }

        public ICollection<EmployeeTimesheetLookup> EmployeeTimesheetLookups(Int32[] employeeReferences)
        {
            return this.DataProxy.EmployeeTimesheetLookups(employeeReferences);
        }
    }
}
