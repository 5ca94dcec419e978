/*
 * Registers the app service with Ninject, binding IAppServiceAE to AppServiceAE and supplying four
 * constructor arguments that are resolved from the kernel each time an instance is activated.
 */
namespace Autoenrolment.Element
{
    using Autoenrolment.AppServices;
    using Autoenrolment.AppServices.Interfaces;
    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;
    using SDK.ExternalServices.Interfaces;

    using global::Ninject;
    using global::Ninject.Modules;

    public class AppServicesAEModule : NinjectModule
    {
       public override void Load()
        {
                        // Arguments match constructor parameters by name, so renaming a parameter
                        // in AppServiceAE breaks this binding; each lambda calls Kernel.Get, which
                        // fails unless that interface is bound in the same kernel.
                        Bind<IAppServiceAE>().To<AppServiceAE>()
                .WithConstructorArgument("mapperAssembly", c => c.Kernel.Get<IMappingContainerAssembly>())
                .WithConstructorArgument("manager", c => c.Kernel.Get<IRepositoryManager>())
                .WithConstructorArgument("serviceProvider", c => c.Kernel.Get<IExternalServiceProvider>())
                .WithConstructorArgument("authorisationProvider", c => c.Kernel.Get<IAuthorisation>());
        }
 }
}
