/*
 * Ninject module binding IExternalServiceProvider to ExternalServiceProvider, so each transient
 * resolution builds a provider with its own ReportService.
 */
using Ninject.Modules;
using SDK.ExternalServices.Interfaces;
using SDK.ExternalServices.Reporting;

namespace SDK.ExternalServices.Element
{
    public class ExternalServiceProviderModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IExternalServiceProvider>().To<ExternalServiceProvider>();
        }
    }
}
