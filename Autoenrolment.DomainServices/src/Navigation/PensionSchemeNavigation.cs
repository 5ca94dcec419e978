/*
 * Exposes collections related to a pension scheme, each fetched from the data proxy on every call
 * with no caching. Most queries use the scheme identifier captured at construction. The history
 * queries also take a date range, and one of them narrows the results to a single employee
 * reference.
 */
using System.Collections.Generic;
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using Autoenrolment.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Navigation
{

  public class PensionSchemeNavigation : IPensionSchemeNavigation
  {

    public PensionSchemeNavigation(IPensionSchemeNavigationDataProxy navDataProxy, IBaseDomainEntity entity)
    {
      DataProxy = navDataProxy;
      // A UID of another identifier type leaves this null, and the scoped queries below then pass
      // null to the proxy.
      UID = entity.UID as PensionSchemeIdentifier;
    }

    protected IPensionSchemeNavigationDataProxy DataProxy { get; set; }

    private PensionSchemeIdentifier UID { get; set; }

    public ICollection<EmployeeAE> EmployeeAutoEnrolments()
    {
      return DataProxy.GetEmployeeAutoEnrolments(UID);
    }

    public ICollection<PensionHistory> PensionHistories(DateTime periodStart, DateTime periodEnd)
    {
      return DataProxy.GetPensionHistories(UID, periodStart, periodEnd);
    }

    public ICollection<PensionHistory> PensionHistories(int employeeRef, DateTime periodStart, DateTime periodEnd)
    {
      return DataProxy.GetPensionHistories(UID, employeeRef, periodStart, periodEnd);
    }

    /// <summary>
    /// No identifier is passed, so the overrides returned depend only on the proxy and not on this
    /// scheme.
    /// </summary>
    public ICollection<AutoEnrolmentSettingsOverride> AeOverrides()
    {
      return DataProxy.GetAeOverrides();
    }

    /// <summary>
    /// This uses the caller's schemeUid instead of the captured UID, so it can return pensions for
    /// a scheme other than this entity's.
    /// </summary>
    public ICollection<EmployeePension> EmployeePensions(PensionSchemeIdentifier schemeUid)
    {
      return DataProxy.GetEmployeePensions(schemeUid);
    }

  }

}
