using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation
{
    /// <summary>
    /// This defines the methods that any object
    /// that accesses scheme data must implement
    /// </summary>
    public interface IPensionSchemeNavigationDataProxy : INavigationDataProxy
    {
        /// <summary>
        /// Get the <see cref="EmployeeAE"/> projection for the specified scheme
        /// The <see cref="EmployeeAE"/> projection only contains
        /// data specific to auto-enrolment
        /// </summary>
        /// <param name="schemeUid">Scheme unique identifer</param>
        /// <returns><see cref="EmployeeAE"/> collection</returns>
        ICollection<EmployeeAE> GetEmployeeAutoEnrolments(PensionSchemeIdentifier schemeUid);

        /// <summary>
        /// Gets the pensions history for all employees in the scheme
        /// </summary>
        ICollection<PensionHistory> GetPensionHistories(PensionSchemeIdentifier schemeUid, DateTime periodStart, DateTime periodEnd);

        /// <summary>
        /// Gets the pension history for a specific employee in the scheme
        /// </summary>
        ICollection<PensionHistory> GetPensionHistories(PensionSchemeIdentifier schemeUid, Int32 employeeRef, DateTime periodStart, DateTime periodEnd);

        /// <summary>
        /// Unlike the other members this takes no scheme identifier, so it returns settings
        /// overrides with no scheme filter applied by the caller; any narrowing must happen on the
        /// returned collection.
        /// </summary>
        ICollection<AutoEnrolmentSettingsOverride> GetAeOverrides();

        /// <summary>
        /// Returns the pension memberships of employees in the given scheme, as distinct from the
        /// auto-enrolment projection or the dated history entries.
        /// </summary>
        ICollection<EmployeePension> GetEmployeePensions(PensionSchemeIdentifier schemeUid);
    }
}
