/*
 * Adapts the shared licence enforcer to the pensions module. The constructor picks which module
 * entry of the licence to check: the PDX identifier if the licence has one, otherwise
 * MODULE_IDENTIFIER. It also supplies the counts the base class works with. The employee count is
 * fetched once from the assessment service and then cached. The company count is one unless a
 * value is already set.
 */
using Autoenrolment.AppServices.Interfaces;
using Common.UI.Services;
using QuaviTia.SSDP.SLS.Core;
using System.Linq;

namespace AE.UI.Helpers
{
    public class AESoftwareLicenceEnforcer : SoftwareLicenceEnforcer
    {
        public const string MODULE_IDENTIFIER_PDX = "QUAVITIA.AUTOMATEDPENSIONS.PDX";

        public override string MODULE_IDENTIFIER { get; set; } = "QuaviTia.SBD.50.AutomatedPensions";
        public override string MODULE_NAME { get; set; } = "Sage 50 Payroll Pensions";

        private IAppServiceAE _aeService;

        public AESoftwareLicenceEnforcer(
            IAppServiceAE aeService,
            ISubscriptionLicensingService subscriptionLicensingService,
            ISLSSoftware softwareLicence)
            : base(subscriptionLicensingService, softwareLicence)
        {
            _aeService = aeService;

            _subscriptionLicensingService = subscriptionLicensingService;
            _softwareLicence = softwareLicence;

            // A licence with no customer identifier gets no module lookup, so _module stays as the
            // base constructor left it.
            if (_softwareLicence.CustomerIdentifier != null)
            {
                _module = _softwareLicence.Modules.FirstOrDefault(m => m.Name == MODULE_IDENTIFIER_PDX);

                if (_module == null)
                {
                    _module = _softwareLicence.Modules.FirstOrDefault(m => m.Name == MODULE_IDENTIFIER);
                }
            }
        }

        protected override int ActiveEmployeeCount
        {
            get
            {
                // The count is loaded lazily: the service is called on the first read only, and
                // later reads return the cached value.
                if (_activeEmployeeCount == null)
                {
                    _activeEmployeeCount = _aeService.AssessmentOperations.GetActiveEmployeeCount().Data;
                }

                return (int)_activeEmployeeCount;
            }
        }

        protected override int ActiveCompanyCount
        {
            get
            {
                // The count falls back to one only while nothing has set it, so a value already
                // assigned is returned unchanged.
                if (_activeCompanyCount == null)
                {
                    _activeCompanyCount = 1;
                }

                return (int)_activeCompanyCount;
            }
        }
    }
}
