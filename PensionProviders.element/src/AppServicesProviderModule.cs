/*
 * Registers the provider application services with Ninject, choosing between a real and a null
 * profiler, plus call interception, based on the runtime profiling setting.
 */
using Ninject;
using Ninject.Extensions.Interception.Infrastructure.Language;
using Ninject.Modules;
using PensionProviders.AppServices;
using PensionProviders.AppServices.Interfaces;

namespace Autoenrolment.Element
{
    public class AppServicesProviderModule : NinjectModule
    {
        public override void Load()
        {
            // One singleton instance serves all three interfaces; each constructor argument is a
            // lambda run when the instance is first built, so the profiler binding made below is
            // already in place.
            var result =
            Bind<IAppServiceProviders, IImportOperations, IDriveOperations>()

                .To<AppServiceProviders>()
                .InSingletonScope()
                .WithConstructorArgument("mapperAssembly", c => c.Kernel.Get<SDK.CrossCutting.IMappingContainerAssembly>())
                .WithConstructorArgument("manager", c => c.Kernel.Get<SDK.DomainServices.Interfaces.IRepositoryManager>())
                .WithConstructorArgument("serviceProvider", c => c.Kernel.Get<SDK.ExternalServices.Interfaces.IExternalServiceProvider>())
                .WithConstructorArgument("authorisationProvider", c => c.Kernel.Get<SDK.CrossCutting.IAuthorisation>())
                .WithConstructorArgument("profiler", c => c.Kernel.Get<IProviderProfiler>());

            // The flag is read once, when the module loads.
            if (RuntimeSettings.Instance.EnableProfiling)
            {
                Bind<IProviderProfiler>()
                    .To<ProviderProfiler>()
                    .InSingletonScope();

                // Calls made through the bound interfaces pass through the profiler interceptor.
                result.Intercept()
                    .With<ProviderProfilerInterceptor>();
            }
            else
            {
                // A null profiler is still bound so the "profiler" constructor argument resolves
                // when profiling is off.
                Bind<IProviderProfiler>()
                    .To<ProviderNullProfiler>()
                    .InSingletonScope();
            }
        }
    }
}
