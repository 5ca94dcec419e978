/*
 * Lets a pension history entity fetch its update history. It keeps the data proxy and the entity's
 * identifier, and asks the proxy for the history on each call.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using Autoenrolment.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Navigation
{
  public class PensionHistoryNavigation : IPensionHistoryNavigation
  {

    public PensionHistoryNavigation(IPensionHistoryNavigationDataProxy navDataProxy, IBaseDomainEntity entity)
    {
      DataProxy = navDataProxy;
      // A UID that is not a PensionHistoryIdentifier becomes null here, and GetUpdateHistory later
      // receives that null.
      UID = entity.UID as PensionHistoryIdentifier;
    }

    protected IPensionHistoryNavigationDataProxy DataProxy { get; set; }

    private PensionHistoryIdentifier UID { get; set; }

    public UpdateHistory UpdateHistory()
    {
      return DataProxy.GetUpdateHistory(UID);
    }
    
  }
  
}
