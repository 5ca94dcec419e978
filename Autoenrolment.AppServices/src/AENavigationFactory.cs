/*
 * Registers, for each domain projection type, a lambda that builds that type's navigation object.
 * Each lambda wraps the context argument c in a matching navigation data proxy and, in most cases,
 * passes the second argument p on to the navigation. All registrations go through the base
 * NavigationFactory's Register inside the RegisterCreateMethods override rather than in the
 * constructor.
 */
namespace Autoenrolment.AppServices
{
    using Autoenrolment.AppServices.DataProxies;
    using Autoenrolment.DomainServices.Navigation;
    using Autoenrolment.DomainServices.Projections;
    using SDK.AppServices;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    public class AENavigationFactory : NavigationFactory
    {
        public AENavigationFactory(ICommonContext context) : base(context)
        {
        }

        protected override void RegisterCreateMethods()
        {
            base.Register(typeof(Employee), (c, p) => new EmployeeNavigation(new EmployeeNavigationDataProxy(c), p));
            base.Register(typeof(EmployeePension), (c, p) => new EmployeePensionNavigation(new EmployeePensionNavigationDataProxy(c), p));
            // HillValleyEmployeePension reuses the plain employee pension navigation and proxy, so
            // both types are navigated the same way.
            base.Register(typeof(HillValleyEmployeePension), (c, p) => new EmployeePensionNavigation(new EmployeePensionNavigationDataProxy(c), p));
            // The Company lambda ignores p, because CompanyNavigation is built from its proxy
            // alone.
            base.Register(typeof(Company), (c, p) => new CompanyNavigation(new CompanyNavigationDataProxy(c)));
            base.Register(typeof(PensionScheme), (c, p) => new PensionSchemeNavigation(new PensionSchemeNavigationDataProxy(c), p));
            base.Register(typeof(PensionHistory), (c, p) => new PensionHistoryNavigation(new PensionHistoryNavigationDataProxy(c), p));
            base.Register(typeof(AutoEnrolmentSettings), (c, p) => new AESettingsNavigation(new AESettingsNavigationDataProxy(c), p));
            base.Register(typeof(AutoEnrolmentSettingsOverride), (c, p) => new AESettingsOverrideNavigation(new AESettingsOverrideNavigationDataProxy(c), p));
        }
    }
}
