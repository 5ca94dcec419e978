/*
 * Declares a navigation from a pension history record to an UpdateHistory, taking no arguments and
 * extending INavigation.
 */
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation
{
	public interface IPensionHistoryNavigation : INavigation
	{
		#region Navigation
		UpdateHistory UpdateHistory();
		#endregion
	}
}
