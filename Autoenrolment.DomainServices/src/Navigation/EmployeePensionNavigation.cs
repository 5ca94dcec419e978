/*
 * Lets an employee pension entity fetch its pension scheme. The constructor keeps the data proxy
 * and the entity's identifier, and each PensionScheme call passes that identifier to the proxy.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using Autoenrolment.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Navigation
{
  public class EmployeePensionNavigation : IEmployeePensionNavigation
  {
    public EmployeePensionNavigation(IEmployeePensionNavigationDataProxy navDataProxy, IBaseDomainEntity entity)
    {
      DataProxy = navDataProxy;
      // If the UID is some other identifier type, the as cast yields null rather than throwing,
      // and that null is what later reaches GetPensionScheme.
      UID = entity.UID as EmployeePensionIdentifier;
    }

    protected IEmployeePensionNavigationDataProxy DataProxy { get; set; }

    private EmployeePensionIdentifier UID { get; set; }

    public PensionScheme PensionScheme()
    {
      return DataProxy.GetPensionScheme(UID);
    }
  }

}
