using Autoenrolment.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation
{
    /// <summary>
    /// Auto-enrolment settings Override Navigation contract.
    /// </summary>
    public interface IAESettingsOverrideNavigation : INavigation
    {      
        /// <summary>
        /// Gets the pension Scheme. If for a department or cost centre, the pension scheme will be null as the override is defined in department or cost centre.
        /// </summary>
        /// <returns>The pension scheme.</returns>
        PensionScheme PensionScheme();
    }

    /// <summary>
    /// Auto-enrolment settings Override Navigation contract for data proxies.
    /// </summary>
    public interface IAESettingsOverrideNavigationDataProxy : INavigationDataProxy
    {
        /// <summary>
        /// Gets the pension scheme.
        /// </summary>
        /// <param name="schemeReference">The scheme reference.</param>
        /// <returns>
        ///   <para>The pension scheme.</para>
        ///   <para>null if schemeReference is zero.</para>
        /// </returns>
        PensionScheme GetPensionScheme(int schemeReference);
    }
}
