/*
 * Mirrors the company navigation on the data-proxy side, declaring the same employee queries keyed
 * by status flags, payroll identifiers or employee references, plus the tax-year start date.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using ImportTimesheets.DomainServices.Projections;

namespace ImportTimesheets.DomainServices.Interfaces.DataProxies.Navigation
{
    //--------------------------------------------------------------------------------------------
    public interface ICompanyNavigationDataProxy : INavigationDataProxy
    {
        ICollection<TimesheetsEmployee> TimesheetsEmployees(
                bool includeHistoricalLeavers,
                bool includeCurrentLeaders,
                bool includeOnHold,
                bool includeOnHoliday,
                ICollection<int> employeeReferences);

        ICollection<TimesheetsEmployee> TimesheetsEmployees(string[] payrollId);

        /// <summary>
        /// Named GetEmployeeOnlineAccessSettings here rather than EmployeeOnlineAccessSettings.
        /// Unlike the navigation method, its reference array has no default, so callers must always
        /// pass one.
        /// </summary>
        ICollection<EmployeeOnlineAccessSettings> GetEmployeeOnlineAccessSettings(int[] employeeReferences);

        ICollection<EmployeePayment> EmployeePayments(int[] employeeReferences);

        ICollection<TimesheetsEmployeeIdentification> TimesheetsEmployeeIdentifiers(int[] employeeReferences);

        ICollection<EmployeeTimesheetLookup> EmployeeTimesheetLookups(int[] employeeReferences);

        DateTime GetStartOfTaxYear();
    }
}
