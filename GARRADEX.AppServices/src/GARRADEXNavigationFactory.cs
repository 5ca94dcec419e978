using GARRADEX.AppServices.DataProxies;
using GARRADEX.DomainServices;
using SDK.AppServices;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.AppServices
{
    /// <summary>
    /// Used to create Navigation objects.
    /// </summary>
    public class GARRADEXNavigationFactory : NavigationFactory
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GARRADEXNavigationFactory"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public GARRADEXNavigationFactory(ICommonContext context) : base(context) { }

        /// <summary>
        /// Registers the create methods.
        /// </summary>
        protected override void RegisterCreateMethods()
        {
            // register GARRADEX
            base.Register(typeof(Company),
                (c, p) => new CompanyNavigation(new CompanyNavigationDataProxy(c), new DateCalculator()));

            // Settings and company navigations get a fresh DateCalculator each time. The other
            // types receive the parent object passed to the create method.
            base.Register(typeof(Settings),
                (c, p) => new SettingsNavigation(new SettingsNavigationDataProxy(c), new DateCalculator()));

            base.Register(typeof(PensionScheme),
                (c, p) => new PensionSchemeNavigation(new PensionSchemeNavigationDataProxy(c), p));

            base.Register(typeof(Employee),
                (c, p) => new EmployeeNavigation(new EmployeeNavigationDataProxy(c), p));

            base.Register(typeof(EmployeePension),
                (c, p) => new EmployeePensionNavigation(new EmployeePensionNavigationDataProxy(c), p));
        }
    }
}
