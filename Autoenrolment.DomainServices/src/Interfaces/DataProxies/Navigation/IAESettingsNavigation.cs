using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;
using Autoenrolment.DomainServices.CustomEntities;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation
{
    /// <summary>
    /// Auto-enrolment settings Navigation contract.
    /// </summary>
    public interface IAESettingsNavigation : INavigation
    {
        /// <summary>
        /// Gets the overrides.
        /// </summary>
        /// <returns>The list of settings overrides.</returns>
        ICollection<AutoEnrolmentSettingsOverride> Overrides();

        /// <summary>
        /// Gets the pension Scheme.
        /// </summary>
        /// <param name="pensionScheme">The pensionScheme identifier.</param>
        /// <returns>The pension scheme.</returns>
        PensionScheme PensionScheme(short pensionScheme);

        /// <summary>
        /// Gets the employee.
        /// </summary>
        /// <param name="employeeUid">The employee identifier.</param>
        /// <returns>The employee.</returns>
        Employee Employee(EmployeeIdentifier employeeUid);
    }

    /// <summary>
    /// Auto-enrolment settings Navigation contract.
    /// </summary>
    public interface IAESettingsNavigationDataProxy : INavigationDataProxy
    {
        /// <summary>
        /// Gets the loaded overrides.
        /// </summary>
        /// <returns>The already loaded overrides, or the collection of overrides.</returns>
        ICollection<AutoEnrolmentSettingsOverride> GetOverrides();

        /// <summary>
        /// Gets the loaded pension scheme.
        /// </summary>
        /// <param name="pensionScheme">The pension scheme.</param>
        /// <returns>The loaded pension scheme.</returns>
        PensionScheme PensionScheme(short pensionScheme);

        /// <summary>
        /// Gets the employee.
        /// </summary>
        /// <param name="employeeUid">The employee identifier.</param>
        /// <returns>The loaded or queried employee projection.</returns>
        Employee GetEmployee(EmployeeIdentifier employeeUid);
    }
}
