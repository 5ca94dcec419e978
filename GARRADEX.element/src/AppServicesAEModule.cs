using Ninject;
using Ninject.Activation;
using Ninject.Modules;
using GARRADEX.AppServices;
using GARRADEX.AppServices.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;

namespace GARRADEX.Element
{
    /// <summary>
    /// Load must only run once per kernel.
    /// </summary>
    public class AppServicesAEModule : NinjectModule
    {
        public override void Load()
        {
            // Each argument is matched by constructor parameter name, so renaming a parameter in
            // AppServiceGARRADEX breaks activation. The lambdas resolve from the kernel on every
            // activation.
            Bind<IAppServiceGARRADEX>()
                .To<AppServiceGARRADEX>()
                .WithConstructorArgument("mapperAssembly", c => c.Kernel.Get<IMappingContainerAssembly>())
                .WithConstructorArgument("manager", c => c.Kernel.Get<IRepositoryManager>())
                .WithConstructorArgument("serviceProvider", c => c.Kernel.Get<IExternalServiceProvider>())
                .WithConstructorArgument("authorisationProvider", c => c.Kernel.Get<IAuthorisation>());
        }
    }
}
