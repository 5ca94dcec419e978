/*
 * Declares the data-access call behind pension scheme navigation: the employee pensions active
 * under a scheme identifier on a process date.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace GARRADEX.DomainServices
{
  public interface IPensionSchemeNavigationDataProxy : INavigationDataProxy
  {
    ICollection<EmployeePension> GetActiveEmployeePensions(PensionSchemeIdentifier pensionSchemeUid, DateTime prcessDate);
  }
}
