/*
 * Registers the reporting application service with Ninject, so requests for IAppServiceReporting
 * get an AppServiceReporting whose three named constructor arguments are resolved from the kernel
 * on each activation.
 */
using Reporting.AppServices;
using Reporting.AppServices.Interfaces;
using Ninject;
using Ninject.Modules;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;

namespace Reporting.Element
{
    public class AppServicesReportingModule : NinjectModule
    {
        public override void Load()
        {
            // The string names must match the constructor's parameter names, and the lambdas run
            // only at activation, so those three interfaces must already be bound by then.
            Bind<IAppServiceReporting>().To<AppServiceReporting>()
                .WithConstructorArgument("mapperAssembly",
                (c => c.Kernel.Get<IMappingContainerAssembly>()))
            .WithConstructorArgument("manager",
                (c => c.Kernel.Get<IRepositoryManager>()))
            .WithConstructorArgument("serviceProvider",
                (c => c.Kernel.Get<IExternalServiceProvider>()))
             ;
        }

    }
}
