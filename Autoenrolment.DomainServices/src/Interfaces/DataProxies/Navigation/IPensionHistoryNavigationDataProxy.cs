/*
 * Declares a lookup returning the same UpdateHistory type as IPensionHistoryNavigation, but taking
 * the PensionHistoryIdentifier explicitly; it extends INavigationDataProxy.
 */
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation
{
	public interface IPensionHistoryNavigationDataProxy : INavigationDataProxy
	{
		#region Navigation
		UpdateHistory GetUpdateHistory(PensionHistoryIdentifier pensionHistoryUid);
		#endregion
	}
}
