/*
 * Builds navigation objects for Company entities, each backed by a data proxy over the shared
 * context.
 */
using SDK.AppServices;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

using Reporting.AppServices.DataProxies;
using Reporting.DomainServices.Projections;
using Reporting.DomainServices.Navigation;

namespace Reporting.AppServices
{
    public class ReportingNavigationFactory : NavigationFactory
    {
        public ReportingNavigationFactory( ICommonContext context )
            : base( context )
        {
        }

        protected override void RegisterCreateMethods( )
        {
            // For a Company, the proxy wraps context c and the navigation receives p.
            Register( typeof( Company ), ( c, p ) => new CompanyNavigation( new CompanyNavigationDataProxy( c ), p ) );
        }
    }
}
