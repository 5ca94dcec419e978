/*
 * Declares a lookup from a pension scheme to the employee pensions active on a given process date.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace GARRADEX.DomainServices
{
  public interface IPensionSchemeNavigation : INavigation
  {
    ICollection<EmployeePension> ActiveEmployeePensions(DateTime prcessDate);
  }
}
