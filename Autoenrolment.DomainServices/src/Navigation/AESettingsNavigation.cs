using System.Collections.Generic;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Navigation
{
    /// <summary>
    /// Navigation for one AutoEnrolmentSettings entity; every lookup goes through the data proxy.
    /// </summary>
    public class AESettingsNavigation : IAESettingsNavigation, INavigation
    {
        /// <summary> Handles navigation for AutoEnrolmentSettings entities. </summary>
        /// <param name="settingsNavDataProxy"> Data proxy for navigation. </param>
        /// <param name="entity"> Entity focused on. </param>
        public AESettingsNavigation(IAESettingsNavigationDataProxy settingsNavDataProxy, IBaseDomainEntity entity)
        {
            DataProxy = settingsNavDataProxy;
            // UID is null when the entity's identifier is not an AutoEnrolmentSettingIdentifier.
            UID = entity.UID as AutoEnrolmentSettingIdentifier;
        }

        protected IAESettingsNavigationDataProxy DataProxy { get; set; }
        private AutoEnrolmentSettingIdentifier UID { get; }

        /// <summary> Gets the associated Overrides. </summary>
        public ICollection<AutoEnrolmentSettingsOverride> Overrides() => DataProxy.GetOverrides();

        /// <summary> Gets the associated Employee. </summary>
        public Employee Employee(EmployeeIdentifier employeeUid) => DataProxy.GetEmployee(employeeUid);

        /// <summary>
        /// Takes the scheme reference as a short, unlike the override navigation, which holds an
        /// int.
        /// </summary>
        public PensionScheme PensionScheme(short pensionScheme) => DataProxy.PensionScheme(pensionScheme);
    }
}
