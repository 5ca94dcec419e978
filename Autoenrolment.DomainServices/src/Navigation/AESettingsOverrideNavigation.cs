using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Navigation
{
    /// <summary>
    /// Navigation for one settings override; the entity passed in must be an
    /// AutoEnrolmentSettingsOverride.
    /// </summary>
    public class AESettingsOverrideNavigation : IAESettingsOverrideNavigation, INavigation
    {
        /// <summary> Handles navigation for AutoEnrolmentSettingsOverride entities. </summary>
        /// <param name="settingsNavDataProxy"> Data proxy for navigation. </param>
        /// <param name="entity"> Given entity for which to focus on. </param>
        public AESettingsOverrideNavigation(IAESettingsOverrideNavigationDataProxy settingsNavDataProxy,
            IBaseDomainEntity entity)
        {
            DataProxy = settingsNavDataProxy;
            UID = entity.UID as AutoEnrolmentSettingsOverrideIdentifier;
            // A different entity type makes the "as" cast yield null and this line throw, so
            // construction fails before any lookup.
            SchemeReference = (entity as AutoEnrolmentSettingsOverride).SchemeReference;
        }

        protected IAESettingsOverrideNavigationDataProxy DataProxy { get; set; }
        private AutoEnrolmentSettingsOverrideIdentifier UID { get; }
        private int? SchemeReference { get; }

        /// <summary> Gets the associated Pension Scheme. </summary>
        public PensionScheme PensionScheme() => DataProxy.GetPensionScheme(SchemeReference.Value);
    }
}
