/*
 * Supplies the navigation factory's creation rules, mapping the Company projection type to a
 * CompanyNavigation built over a CompanyNavigationDataProxy.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Interfaces.DataProxies.Navigation;
using Projections = ExportDocuments.DomainServices.Projections;
using Navigation = ExportDocuments.DomainServices.Navigation;
using AppServices = ExportDocuments.AppServices;

namespace ExportDocuments.AppServices
{
    public class ExportDocumentsNavigationFactory : SDK.AppServices.NavigationFactory
    {
        public ExportDocumentsNavigationFactory(ICommonContext context)
            : base(context)
        {
        }

        protected override void RegisterCreateMethods()
        {
            // The first lambda argument is passed to the data proxy's constructor, and the proxy
            // is cast to the navigation interface that CompanyNavigation takes.
            Register(typeof(Projections.Company), (c, p) => new Navigation.CompanyNavigation((ICompanyNavigationDataProxy)new AppServices.DataProxies.CompanyNavigationDataProxy(c)));
        }
    }
}
