/*
 * Declares the lookups from an employee to its GARRADEX data, its pension in a given company
 * scheme, its active pension and its pay for a period.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;

namespace GARRADEX.DomainServices
{
  public interface IEmployeeNavigation : INavigation
  {
    EmployeeGARRADEXData GARRADEXData();

    EmployeePension EmployeePension(int companyPensionReference);

    EmployeePension EmployeePensionWhichIsActive();

    EmployeePay PayForPeriod(DateTime processDate);
  }
}
