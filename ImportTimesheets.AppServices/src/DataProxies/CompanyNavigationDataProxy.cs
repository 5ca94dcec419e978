/*
 * Reads employee, payment, online-access and timesheet-lookup projections through the context held
 * by the base class, building a specification for each query from the caller's flags and reference
 * lists. Several filters depend on the company's current process date, which GetCompany reads
 * afresh on each call. The static GetStartOfTaxYear helper turns that date into the 6 April that
 * starts its tax year, and the leaver filters use that day as their boundary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ImportTimesheets.DomainServices.Interfaces.DataProxies.Navigation;
using ImportTimesheets.DomainServices.Projections;
using ImportTimesheets.DomainServices.Specifications;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace ImportTimesheets.AppServices.DataProxies
{
    public class CompanyNavigationDataProxy : BaseDataProxy, ICompanyNavigationDataProxy
    {
        public CompanyNavigationDataProxy(ICommonContext context) : base(context)
        {
        }

        /// <summary>
        /// Returns DateTime.MinValue when the company has no current process date. Otherwise it
        /// returns the 6 April on or before that date.
        /// </summary>
        public DateTime GetStartOfTaxYear()
        {
            if (GetCompany().CurrentProcessDate != null)
                return GetStartOfTaxYear(GetCompany().CurrentProcessDate.Value);
            else
                return DateTime.MinValue;
        }

        public ICollection<TimesheetsEmployee> TimesheetsEmployees(bool includeHistoricalLeavers, bool includeCurrentLeavers, bool includeOnHold, bool includeOnHoliday,
                                                                   ICollection<int> employeeReferences)
        {
            // An unfiltered read happens only when all four flags are true, and in that case
            // employeeReferences is ignored.
            if (includeHistoricalLeavers && includeCurrentLeavers && includeOnHold && includeOnHoliday)
            {
                var employees = Context.Employees.Read<TimesheetsEmployee>();

                return employees;
            }

            else
            {
                var employeeEntitySpecification = new EmployeeEntitySpecification();

                // When both leaver flags are true, no leaver filter is added. The two mixed cases
                // below call .Value on the current process date, so they need the company to have
                // one.
                if (!includeHistoricalLeavers && !includeCurrentLeavers)
                    employeeEntitySpecification.WithoutLeavers();

                else if (!includeHistoricalLeavers && includeCurrentLeavers)
                {
                    // The boundary is the tax-year start of the current process date. For example,
                    // a process date of 10 March 2024 gives 6 April 2023.
                    var startOfTaxYear = GetStartOfTaxYear(GetCompany().CurrentProcessDate.Value);
                    employeeEntitySpecification.WithoutLeaversAfter(startOfTaxYear);
                }
                else if (!includeCurrentLeavers && includeHistoricalLeavers)
                {
                    var startOfTaxYear = GetStartOfTaxYear(GetCompany().CurrentProcessDate.Value);
                    employeeEntitySpecification.WithoutLeaversBefore(startOfTaxYear);
                }

                if (!includeOnHold)
                    employeeEntitySpecification.WithoutOnHold();

                // A null or empty reference list adds no reference filter, so it does not narrow
                // the result to no employees.
                if (employeeReferences != null && employeeReferences.Any())
                    employeeEntitySpecification.WithEmployeeReferences(employeeReferences.ToArray());

                // Holiday exclusion is judged against the company's current process date, so this
                // case also needs that date to be set.
                if (!includeOnHoliday)
                {
                    var company = GetCompany();
                    employeeEntitySpecification.WithoutOnHoliday(company.CurrentProcessDate.Value);
                }

                return Context.Employees.Find<TimesheetsEmployee>(employeeEntitySpecification);
            }
        }

        public ICollection<TimesheetsEmployee> TimesheetsEmployees(string[] payrollId)
        {
            var employeeEntitySpecification = new EmployeeEntitySpecification();
            // Every id in the array is passed to the specification in one call.
            employeeEntitySpecification.WithEmployeeUUID(payrollId);

            var employees = Context.Employees.Find<TimesheetsEmployee>(employeeEntitySpecification);

            return employees;
        }

        public ICollection<EmployeePayment> EmployeePayments(int[] employeeReferences)
        {
            var paymentSpecification = new EmployeePaymentSpecification().WithEmployeeReferences(employeeReferences).WithoutGlobal();

            return Context.EmployeePayments.Find<EmployeePayment>(paymentSpecification);
        }

        public ICollection<EmployeeOnlineAccessSettings> GetEmployeeOnlineAccessSettings(int[] employeeReferences)
        {
            // A null array passes a null specification to Find instead of a reference filter. An
            // empty array takes the filtered path below.
            if (employeeReferences == null)
                return Context.EmployeeDocumentHosting.Find<EmployeeOnlineAccessSettings>(null);

            var employeeOnlineAccessSettings = Context.EmployeeDocumentHosting.Find<EmployeeOnlineAccessSettings>(new EmployeeDocumentHostingEntitySpecification().WithEmployeeReferences(employeeReferences));
            return employeeOnlineAccessSettings;
        }

        private Company GetCompany()
        {
            // Takes the first company row read, or null when there is none.
            return Context.Company.Read<Company>().FirstOrDefault();
        }

        private static DateTime GetStartOfTaxYear(DateTime dateInTaxYear)
        {
            // The tax year starts on 6 April. For example, 5 April 2024 gives 6 April 2023, 6
            // April 2024 gives 6 April 2024, and 1 November 2024 gives 6 April 2024.
            if (dateInTaxYear.Month > 4 || (dateInTaxYear.Month == 4 && dateInTaxYear.Day >= 6))
                return new DateTime(dateInTaxYear.Year, 4, 6);
            else
                return new DateTime(dateInTaxYear.Year - 1, 4, 6);
        }

        public ICollection<TimesheetsEmployeeIdentification> TimesheetsEmployeeIdentifiers(int[] employeeReferences)
        {
            var employeeEntitySpecification = new EmployeeEntitySpecification();
            employeeEntitySpecification.WithEmployeeReferences(employeeReferences);

            var employees = Context.Employees.Find<TimesheetsEmployeeIdentification>(employeeEntitySpecification);

            return employees;
        }

        public ICollection<EmployeeTimesheetLookup> EmployeeTimesheetLookups(int[] employeeReferences)
        {
            // Null reads every lookup. Any non-null array, even an empty one, goes through the
            // reference specification.
            if (employeeReferences == null)
            {
                return Context.EmployeeTimesheetLookups.Read<EmployeeTimesheetLookup>();
            }
            else
            {
                var specification = new EmployeeTimesheetLookupSpecifciation();
                specification.WithEmployeeReferences(employeeReferences);

                var employeeTimesheetLookups = Context.EmployeeTimesheetLookups.Find<EmployeeTimesheetLookup>(specification);
                return employeeTimesheetLookups;
            }
        }
    }
}
