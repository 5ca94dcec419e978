using LinqSpecs;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;
using System.Linq;
using GARRADEX.DomainServices;
using System;
using System.Collections;
using SDK.DomainServices.Projections;

namespace GARRADEX.AppServices.DataProxies
{
    /// <summary>
    /// Data proxy for CompanyNavigation.
    /// </summary>
    public class CompanyNavigationDataProxy : BaseDataProxy, ICompanyNavigationDataProxy
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="CompanyNavigationDataProxy"/> class
        /// </summary>
        /// <param name="context">The context supplied by the calling unit of work</param>
        public CompanyNavigationDataProxy(ICommonContext context) : base(context)
        {

        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <returns></returns>
        public Settings GetSettings()
        {
            // First throws when no settings record exists, so at least one settings row is
            // required.
            return this.Context.GARRADEXSettings.Read<Settings>().First();
        }

        /// <summary>
        /// Gets the legislation for tax year.
        /// </summary>
        /// <param name="endOfTaxYear">End of tax year.</param>
        /// <returns></returns>
        public Legislation GetLegislationForTaxYear(DateTime endOfTaxYear)
        {
            var legislationEntitySpecification = new LegislationEntitySpecification().ForTaxYear(endOfTaxYear);

            return this.Context.Legislations.FindOne<Legislation>(legislationEntitySpecification);
        }

        /// <summary>
        /// Gets the legislation.
        /// </summary>
        /// <returns></returns>
        public ICollection<Legislation> GetLegislation()
        {
            return this.Context.Legislations.Read<Legislation>();
        }

        /// <summary>
        /// Gets the employee.
        /// </summary>
        /// <param name="employeeReference">The employee reference.</param>
        /// <returns></returns>
        public Employee GetEmployee(int employeeReference)
        {
            // Annually paid employees are filtered out, so asking for one by reference finds
            // nothing.
            var employeeEntitySpecification = new EmployeeEntitySpecification()
                .WithEmployeeReference(employeeReference)
                .ExcludeAnnuallyPaidEmployees();

            return this.Context.Employees.FindOne<Employee>(employeeEntitySpecification);
        }

        /// <summary>
        /// Gets the employees.
        /// </summary>
        /// <param name="employeeReferences">The employee references.</param>
        /// <returns></returns>
        public ICollection<Employee> GetEmployees(params int[] employeeReferences)
        {
            // Null or empty references return every employee. That fallback spec does not exclude
            // annually paid employees.
            if (employeeReferences != null && employeeReferences.Count() > 0)
            {
                var employeeEntitySpecification = new EmployeeEntitySpecification()
                    .WithEmployeeReferences(employeeReferences)
                    .ExcludeAnnuallyPaidEmployees();

                return this.Context.Employees.Find<Employee>(employeeEntitySpecification);
            }
            var employeeEntitySpecificationForAll = new EmployeeEntitySpecification();

            return this.Context.Employees.Find<Employee>(employeeEntitySpecificationForAll);
        }

        /// <summary>
        /// Get employees with pension
        /// </summary>
        /// <param name="employeeReferences">The employee reference</param>
        /// <param name="companyPensionReference">The company pension reference</param>
        /// <returns>List of employees</returns>
        public ICollection<Employee> GetEmployeesWithCompanyPension(ICollection<int> employeeReferences, int companyPensionReference)
        {
            var employeePensionEntitySpecification = new EmployeePensionEntitySpecification()
              .WithCompanyPensionReference(companyPensionReference)
              .ExcludeAnnuallyPaidEmployees();

            // An empty reference collection means all employees in the scheme. A null one throws
            // here.
            if (employeeReferences.Any())
            {
                employeePensionEntitySpecification = employeePensionEntitySpecification
                    .WithEmployeeReferences(employeeReferences)
                    .ExcludeAnnuallyPaidEmployees();
            }

            var employeesWithAvcs = this.Context.EmployeePensions.Find<EmployeePension>(employeePensionEntitySpecification);

            // The references found can repeat if an employee holds more than one pension in the
            // scheme.
            List<int> references = employeesWithAvcs.ToList().ConvertAll(
                delegate (EmployeePension ep)
                {
                    return ep.TypedUID.EmployeeReference;
                });

            // With no matches this returns an empty list, because GetEmployees would otherwise
            // return every employee.
            if (references.Count > 0)
            {
                return this.GetEmployees(references.ToArray());
            }

            return new List<Employee>();
        }

        /// <summary>
        /// Gets the employees garradex data.
        /// </summary>
        /// <param name="employeeReferences">The employee references.</param>
        /// <returns></returns>
        public ICollection<EmployeeGARRADEXData> GetEmployeeGARRADEXData(params int[] employeeReferences)
        {
            // As with GetEmployees, no references means all records, including annually paid
            // employees.
            if (employeeReferences != null && employeeReferences.Count() > 0)
            {
                var employeeGARRADEXDataEntitySpecification = new EmployeeGARRADEXDataEntitySpecification()
                    .WithEmployeeReferences(employeeReferences)
                    .ExcludeAnnuallyPaidEmployees();

                return this.Context.EmployeeGARRADEXPensionInfo.Find<EmployeeGARRADEXData>(employeeGARRADEXDataEntitySpecification);
            }

            var employeeGARRADEXDataEntitySpecificationForAll = new EmployeeGARRADEXDataEntitySpecification();

            return this.Context.EmployeeGARRADEXPensionInfo.Find<EmployeeGARRADEXData>(employeeGARRADEXDataEntitySpecificationForAll);
        }

        /// <summary>
        /// Gets the employees update histories
        /// </summary>
        /// <param name="employeeReferences">The employee references.</param>
        /// <returns></returns>
        public ICollection<UpdateHistory> GetEmployeeUpdateHistories(ICollection<int> employeeReferences)
        {
            var updateHistoryEntitySpecification = new UpdateHistoryEntitySpecification()
                .WithEmployeeReferences(employeeReferences)
                .ExcludeAnnuallyPaidEmployees();

            return this.Context.UpdateHistories.Find<UpdateHistory>(updateHistoryEntitySpecification);
        }

        /// <summary>
        /// Gets the employee pensions.
        /// </summary>
        /// <param name="employeeReferences">The employee references.</param>
        /// <returns></returns>
        public ICollection<EmployeePension> GetEmployeePensions(ICollection<int> employeeReferences)
        {
            var employeePensionReferencesSpecification = new EmployeePensionEntitySpecification()
                .WithEmployeeReferences(employeeReferences)
                .ExcludeAnnuallyPaidEmployees();

            return this.Context.EmployeePensions.Find<EmployeePension>(employeePensionReferencesSpecification);
        }

        /// <summary>
        /// Gets the company pensions.
        /// </summary>
        /// <param name="schemeReferences">The scheme references..</param>
        /// <returns></returns>
        public ICollection<PensionScheme> GetCompanyPensions(params int[] schemeReferences)
        {
            var pensionSchemeEntitySpecification = new PensionSchemeEntitySpecification()
                .WithSchemeReferences(schemeReferences);

            return this.Context.PensionSchemes.Find<PensionScheme>(pensionSchemeEntitySpecification);
        }

        /// <summary>
        /// Gets the active non GARRADEX company pensions.
        /// </summary>
        /// <param name="processDate">Process date.</param>
        /// <returns></returns>
        public ICollection<PensionScheme> GetActiveNonGARRADEXCompanyPensions(DateTime processDate)
        {
            // This runs one query per non-GARRADEX scheme. A scheme is kept only if it has at least one
            // active, non-annual pension on the process date.
            List<PensionScheme> pensionSchemes = new List<PensionScheme>(this.Context.PensionSchemes.Read<PensionScheme>());
            List<PensionScheme> pensionSchemeFiltered = new List<PensionScheme>();

            foreach (var pensionScheme in pensionSchemes)
            {
                if (pensionScheme.PensionType != SDK.DomainServices.Interfaces.PensionTypes.TieredGARRADEX)
                {
                    var pensionSchemeEntitySpecification = new EmployeePensionEntitySpecification()
                                                    .WithPensionScheme(pensionScheme.TypedUID)
                                                    .WithActivePension(processDate)
                                                    .ExcludeAnnuallyPaidEmployees();

                    ICollection<EmployeePension> employeePensions = this.Context.EmployeePensions.Find<EmployeePension>(pensionSchemeEntitySpecification);

                    if(employeePensions.Count  >  0)
                    {
                        pensionSchemeFiltered.Add(pensionScheme);
                    }
                }
            }

            return pensionSchemeFiltered;
        }

        /// <summary>
        /// Gets GARRADEX pension scheme
        /// </summary>
        /// <returns></returns>
        public PensionScheme GetGARRADEXCompanyPension()
        {
            // Only one GARRADEX scheme is expected, and the method returns FindOne's result for that
            // type.
            var pensionSchemeEntitySpecification = new PensionSchemeEntitySpecification().OfType(SDK.DomainServices.Interfaces.PensionTypes.TieredGARRADEX);

            return this.Context.PensionSchemes.FindOne<PensionScheme>(pensionSchemeEntitySpecification);
        }
    }
}
