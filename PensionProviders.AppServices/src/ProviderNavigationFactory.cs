/*
 * Supplies navigation to the SDK's NavigationFactory: each time a Company navigation is created,
 * it builds a new CompanyNavigation on a new data proxy made from the context the creator
 * receives.
 */
using PensionProviders.AppServices.DataProxies;
using SDK.AppServices;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using PensionProviders.DomainServices.Projections;

namespace PensionProviders.AppServices
{
    public class ProviderNavigationFactory : NavigationFactory
    {
        public ProviderNavigationFactory(ICommonContext context)
            : base(context)
        {
        }

        protected override void RegisterCreateMethods()
        {
            this.Register(typeof(Company),
          (c, p) => new CompanyNavigation(new CompanyNavigationDataProxy(c))
          );
        }
    }
}
