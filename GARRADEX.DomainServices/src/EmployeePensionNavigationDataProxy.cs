/*
 * Declares navigation from an employee pension to its current year-to-date record, and the proxy
 * call that fetches that record by pension identifier.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
  public interface IEmployeePensionNavigation : INavigation
  {
    EmployeePensionYTD CurrentPensionYTD();
  }

  public interface IEmployeePensionNavigationDataProxy : INavigationDataProxy
  {
    EmployeePensionYTD GetCurrentPensionYTD(EmployeePensionIdentifier employeeUid);
  }
}
