/*
 * Declares the data-access lookup that returns a PensionScheme for a given
 * EmployeePensionIdentifier, and extends INavigationDataProxy.
 */
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation
{
	public interface IEmployeePensionNavigationDataProxy : INavigationDataProxy
	{
		#region Navigation
		PensionScheme GetPensionScheme(EmployeePensionIdentifier employeePensionUid);
		#endregion
	}
}
