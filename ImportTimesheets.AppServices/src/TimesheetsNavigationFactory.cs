/*
 * Registers how to build navigation for the Company type: a CompanyNavigation over a data proxy
 * built from the creation lambda's first argument. The context passes straight to the base
 * factory.
 */
namespace ImportTimesheets.AppServices
{
    using ImportTimesheets.DomainServices.Navigation;
    using ImportTimesheets.DomainServices.Projections;

    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    public class TimesheetsNavigationFactory : SDK.AppServices.NavigationFactory
    {
        public TimesheetsNavigationFactory(ICommonContext context)
            : base(context)
        {
        }

        protected override void RegisterCreateMethods()
        {
            base.Register(typeof(Company), (c, p) => { return new CompanyNavigation(new DataProxies.CompanyNavigationDataProxy(c)); });
        }
    }
}
