/*
 * Declares the data-access calls behind company navigation, keyed by employee references, scheme
 * references or dates.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace GARRADEX.DomainServices
{
  public interface ICompanyNavigationDataProxy : INavigationDataProxy
  {
    Settings GetSettings();

    /// <summary>
    /// Keyed by end of tax year, the same key that LegislationEntitySpecification.ForTaxYear
    /// matches on.
    /// </summary>
    Legislation GetLegislationForTaxYear(DateTime endOfTaxYear);

    ICollection<Legislation> GetLegislation();

    Employee GetEmployee(int employeeReference);

    ICollection<Employee> GetEmployees(params int[] employeeReferences);

    /// <summary>
    /// Unlike the navigation method, this call needs the company pension reference to be passed
    /// explicitly.
    /// </summary>
    ICollection<Employee> GetEmployeesWithCompanyPension(ICollection<int> employeeReferences, int companyPensionReference);

    ICollection<EmployeeGARRADEXData> GetEmployeeGARRADEXData(params int[] employeeReferences);

    ICollection<UpdateHistory> GetEmployeeUpdateHistories(ICollection<int> employeeReferences);

    ICollection<EmployeePension> GetEmployeePensions(ICollection<int> employeeReferences);

    ICollection<PensionScheme> GetActiveNonGARRADEXCompanyPensions(DateTime processDate);

    ICollection<PensionScheme> GetCompanyPensions(params int[] schemeReferences);

    PensionScheme GetGARRADEXCompanyPension();
  }
}
