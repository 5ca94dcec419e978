/*
 * Registers GDPRAppService with the Ninject kernel as the implementation of IGDPRAppService,
 * pulling its four named constructor arguments from the same kernel whenever an instance is
 * created.
 */
using Ninject.Modules;
using Ninject;

namespace GARRADEX.Element
{
    public class GDPRModule : NinjectModule
    {
        public override void Load()
        {
            // Arguments are matched by parameter name, so renaming a GDPRAppService constructor
            // parameter breaks this binding.
            this.Bind<GDPR.AppServices.Interfaces.IGDPRAppService>().To<GDPR.AppServices.GDPRAppService>().WithConstructorArgument(@"mapperAssembly", c => c.Kernel.Get<SDK.CrossCutting.IMappingContainerAssembly>()).WithConstructorArgument(@"manager", c => c.Kernel.Get<SDK.DomainServices.Interfaces.IRepositoryManager>()).WithConstructorArgument(@"serviceProvider", c => c.Kernel.Get<SDK.ExternalServices.Interfaces.IExternalServiceProvider>()).WithConstructorArgument(@"authorisationProvider", c => c.Kernel.Get<SDK.CrossCutting.IAuthorisation>());

        }
    }
}
