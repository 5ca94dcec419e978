/*
 * Gives a company read access to its settings, legislation, employees, pensions and update
 * histories by passing each request to the injected data proxy. Apart from the tax-year and
 * GARRADEX-scheme lookups, every method forwards its arguments unchanged and returns the proxy's
 * result as is. The date calculator is used only to turn a process date into a tax year end.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    public class CompanyNavigation : ICompanyNavigation
    {
        private readonly IDateCalculator _dateCalculator;

        public CompanyNavigation(ICompanyNavigationDataProxy compNavDataProxy, IDateCalculator dateCalculator)
        {
            DataProxy = compNavDataProxy;
            _dateCalculator = dateCalculator;
        }

        protected ICompanyNavigationDataProxy DataProxy { get; set; }
        private CompanyIdentifier UID { get; set; }

        public Settings Settings()
        {
            return DataProxy.GetSettings();
        }

        /// <summary>
        /// Any process date is first mapped to its year-end date, so dates the calculator places in
        /// the same tax year fetch the same legislation record.
        /// </summary>
        public Legislation LegislationForTaxYear(DateTime processDate)
        {
            var yearEndDate = _dateCalculator.YearEndDateForDate(processDate);
            return DataProxy.GetLegislationForTaxYear(yearEndDate);
        }

        public ICollection<Legislation> Legislation()
        {
            return DataProxy.GetLegislation();
        }

        public Employee Employee(int employeeReference)
        {
            return DataProxy.GetEmployee(employeeReference);
        }

        /// <summary>
        /// With no arguments, params passes an empty array to the proxy rather than null.
        /// </summary>
        public ICollection<Employee> Employees(params int[] employeeReferences)
        {
            return DataProxy.GetEmployees(employeeReferences);
        }

        /// <summary>
        /// Returns null, not an empty collection, when no GARRADEX scheme exists, so callers must check
        /// for null.
        /// </summary>
        public ICollection<Employee> EmployeesWithGARRADEXPensionScheme(params int[] employeeReferences)
        {
            // Two proxy calls are made: one to find the scheme, then one to filter employees by
            // its pension reference.
            var garradexScheme = GARRADEXCompanyPension();
            // Filters the requested employees to those holding the GARRADEX scheme's pension reference.
            return garradexScheme != null ? DataProxy.GetEmployeesWithCompanyPension(employeeReferences, garradexScheme.TypedUID.PensionReference) : null;
        }

        public ICollection<EmployeeGARRADEXData> EmployeeGARRADEXData(params int[] employeeReferences)
        {
            return DataProxy.GetEmployeeGARRADEXData(employeeReferences);
        }

        public ICollection<UpdateHistory> EmployeeUpdateHistories(ICollection<int> employeeReferences)
        {
            return DataProxy.GetEmployeeUpdateHistories(employeeReferences);
        }

        public ICollection<EmployeePension> EmployeePensions(ICollection<int> employeeReferences)
        {
            return DataProxy.GetEmployeePensions(employeeReferences);
        }

        public ICollection<PensionScheme> CompanyPensions(params int[] schemeReferences)
        {
            return DataProxy.GetCompanyPensions(schemeReferences);
        }

        /// <summary>
        /// The process date goes to the proxy unchanged; deciding which schemes count as active
        /// happens there.
        /// </summary>
        public ICollection<PensionScheme> ActiveNonGARRADEXCompanyPensions(DateTime processDate)
        {
            return DataProxy.GetActiveNonGARRADEXCompanyPensions(processDate);
        }

        public PensionScheme GARRADEXCompanyPension()
        {
            return DataProxy.GetGARRADEXCompanyPension();
        }
    }
}
