/*
 * Navigates from a company to its employee-level projections. Employee records can be filtered by
 * status flags or by payroll identifiers. Settings, payments, identifiers and timesheet lookups
 * are fetched per employee, keyed by integer employee references, and the start of the tax year is
 * also exposed.
 */
using SDK.DomainServices.Interfaces;
using ImportTimesheets.DomainServices.Projections;
using System;
using System.Collections.Generic;

namespace ImportTimesheets.DomainServices.Interfaces.DataProxies.Navigation
{
    public interface ICompanyNavigation : INavigation
    {
        ICollection<TimesheetsEmployee> TimesheetsEmployees(
                bool includeHistoricalLeavers,
                bool includeCurrentLeaders,
                bool includeOnHold,
                bool includeOnHoliday,
                ICollection<int> employeeReferences);
        ICollection<TimesheetsEmployee> TimesheetsEmployees(string[] payrollId);
        /// <summary>
        /// Only this method gives its reference array a default of null, so it can be called with
        /// no argument at all.
        /// </summary>
        ICollection<EmployeeOnlineAccessSettings> EmployeeOnlineAccessSettings(int[] employeeReferences = null);
        ICollection<EmployeePayment> EmployeePayments(int[] employeeReferences);
        ICollection<TimesheetsEmployeeIdentification> TimesheetsEmployeeIdentifiers(int[] employeeReferences);
        ICollection<EmployeeTimesheetLookup> EmployeeTimesheetLookups(int[] employeeReferences);
        DateTime GetStartOfTaxYear();

    }
}
