/*
 * Declares the lookups reachable from a company: settings, legislation, employees, their GARRADEX
 * data, update histories, employee pensions and company pension schemes.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace GARRADEX.DomainServices
{
  public interface ICompanyNavigation : INavigation
  {
    Settings Settings();
    /// <summary>
    /// Takes a process date, whereas the matching proxy call takes an end-of-tax-year date, so an
    /// implementation converts between the two.
    /// </summary>
    Legislation LegislationForTaxYear(DateTime processDate);
    ICollection<Legislation> Legislation();
    Employee Employee(int employeeReference);
    ICollection<Employee> Employees(params int[] employeeReferences);
    /// <summary>
    /// Narrows the employees to those enrolled in the company's GARRADEX scheme, without the caller
    /// passing that scheme's reference.
    /// </summary>
    ICollection<Employee> EmployeesWithGARRADEXPensionScheme(params int[] employeeReferences);
    ICollection<EmployeeGARRADEXData> EmployeeGARRADEXData(params int[] employeeReferences);
    ICollection<UpdateHistory> EmployeeUpdateHistories(ICollection<int> employeeReferences);
    ICollection<EmployeePension> EmployeePensions(ICollection<int> employeeReferences);
    ICollection<PensionScheme> ActiveNonGARRADEXCompanyPensions(DateTime processDate);
    ICollection<PensionScheme> CompanyPensions(params int[] schemeReferences);
    PensionScheme GARRADEXCompanyPension();
  }
}
