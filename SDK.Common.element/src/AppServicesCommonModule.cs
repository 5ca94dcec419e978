/*
 * Registers Ninject bindings that connect authentication, authorisation, pessimistic locking,
 * auditing and repository management to a repository manager and an NHibernate mapping assembly.
 * Bindings without InSingletonScope are transient, so each resolution builds a new object, while
 * the session dictionary and profiler are shared across the kernel. Constructor arguments come
 * from callbacks that run when the object is activated, so the order of bindings inside Load does
 * not matter.
 */
using Ninject;
using Ninject.Modules;
using SDK.AppServices.Security;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;
using SDK.Persistence.nHibernate;

namespace SDK.Common.Module
{
    public class AppServicesCommonModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IMappingContainerAssembly>().To<NHibernateMappingContainerAssembly>();
            Bind<IBasicLogin>().To<BasicLoginInformation>();
            // The string names must match the constructor parameter names of BasicAuthentication,
            // and Ninject only checks them when the object is activated.
            Bind<IAuthentication>().To<BasicAuthentication>()
                .WithConstructorArgument("manager", c => c.Kernel.Get<IRepositoryManager>())
                .WithConstructorArgument("nHibernateMappingsAssembly", c => c.Kernel.Get<IMappingContainerAssembly>());
            Bind<IAuthorisation>().To<BasicAuthorisation>()
                .WithConstructorArgument("manager", c => c.Kernel.Get<IRepositoryManager>())
                .WithConstructorArgument("nHibernateMappingsAssembly", c => c.Kernel.Get<IMappingContainerAssembly>());
            Bind<IPessimisticLockInternal>().To<PessimisticLocking>()
                .WithConstructorArgument("manager", c => c.Kernel.Get<IRepositoryManager>())
                .WithConstructorArgument("nHibernateMappingsAssembly", c => c.Kernel.Get<IMappingContainerAssembly>());
            Bind<IDisposableDictionary>().To<DisposableDictionary>().InSingletonScope(); //must be a singleton
            Bind<ICommonContext>().To<CommonContext>();
            // Each audit gets its own new CommonContext, separate from the one passed directly to
            // the repository manager.
            Bind<IAudit>().To<Audit>()
                .WithConstructorArgument("context", c => c.Kernel.Get<ICommonContext>());
            Bind<IProfiler>().To<NullProfiler>().InSingletonScope();
            Bind<IMappingProvider>().To<MappingProvider>();
            // Each RepositoryManager gets a new context and audit but the same session cache,
            // because only the dictionary binding is a singleton.
            Bind<IRepositoryManager>().To<RepositoryManager>()
                .WithConstructorArgument("context", c => c.Kernel.Get<ICommonContext>())
                .WithConstructorArgument("sessionCache", c => c.Kernel.Get<IDisposableDictionary>())
                .WithConstructorArgument("audit", c => c.Kernel.Get<IAudit>())
                .WithConstructorArgument("mappingProvider", c => c.Kernel.Get<IMappingProvider>())
                .WithConstructorArgument("profiler", c => c.Kernel.Get<IProfiler>());
        }
    }
}
