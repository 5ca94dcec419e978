/*
 * Declares a navigation from an employee pension to a PensionScheme, taking no arguments and
 * extending INavigation.
 */
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation
{
	public interface IEmployeePensionNavigation : INavigation
	{
		#region Navigation
		PensionScheme PensionScheme();
		#endregion
	}
}
