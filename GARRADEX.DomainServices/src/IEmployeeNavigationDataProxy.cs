/*
 * Declares the data-access calls behind employee navigation. Each call is keyed by the employee's
 * identifier, plus a scheme reference or process date where needed.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;

namespace GARRADEX.DomainServices
{
  public interface IEmployeeNavigationDataProxy : INavigationDataProxy
  {
    EmployeeGARRADEXData GetGARRADEXData(EmployeeIdentifier employeeUid);

    EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, int companyPensionReference);

    /// <summary>
    /// EmployeeService treats a missing active pension, reached through navigation, as null and
    /// then skips the adjustment.
    /// </summary>
    EmployeePension GetEmployeePensionWhichIsActive(EmployeeIdentifier employeeUid);

    EmployeePay GetPayForPeriod(EmployeeIdentifier employeeUid, DateTime processDate);
  }
}
