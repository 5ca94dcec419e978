// Stand-in for Prism (namespace Prism; not served here): the bootstrapper that builds the
// container, lets the application and its modules register, creates the shell and loads modules.
using System;
using System.Windows;
using Prism.Events;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Regions;
using Prism.Services.Dialogs;

namespace Prism
{
    public abstract class PrismBootstrapperBase
    {
        private IContainerExtension _containerExtension;
        private IModuleCatalog _moduleCatalog;

        /// <summary>The container, once Run has created it.</summary>
        public IContainerProvider Container => _containerExtension;

        /// <summary>The shell that CreateShell made.</summary>
        protected DependencyObject Shell { get; set; }

        /// <summary>
        /// Creates the container and module catalog, registers Prism's services and then the
        /// application's (RegisterTypes), fills the catalog, creates and initialises the shell,
        /// loads the modules that are loaded when available, and ends with OnInitialized.
        /// </summary>
        public void Run()
        {
            _containerExtension = CreateContainerExtension();
            _moduleCatalog = CreateModuleCatalog();
            RegisterRequiredTypes(_containerExtension);
            RegisterTypes(_containerExtension);
            _containerExtension.FinalizeExtension();

            ConfigureModuleCatalog(_moduleCatalog);

            var shell = CreateShell();
            if (shell != null)
            {
                RegionManager.SetRegionManager(shell, Container.Resolve<IRegionManager>());
                RegionManager.UpdateRegions();
                InitializeShell(shell);
            }

            InitializeModules();
            OnInitialized();
        }

        protected abstract IContainerExtension CreateContainerExtension();

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract DependencyObject CreateShell();

        protected virtual IModuleCatalog CreateModuleCatalog() => new ModuleCatalog();

        /// <summary>Prism's own services: catalog, module manager, events, regions and dialogs.</summary>
        protected virtual void RegisterRequiredTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterInstance(typeof(IModuleCatalog), _moduleCatalog);
            containerRegistry.RegisterSingleton(typeof(IModuleManager), typeof(ModuleManager));
            containerRegistry.RegisterSingleton(typeof(IEventAggregator), typeof(EventAggregator));
            containerRegistry.RegisterSingleton(typeof(IRegionManager), typeof(RegionManager));
            containerRegistry.RegisterSingleton(typeof(IDialogService), typeof(DialogService));
            containerRegistry.Register(typeof(IDialogWindow), typeof(DialogWindow));
        }

        protected virtual void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
        }

        protected virtual void InitializeShell(DependencyObject shell)
        {
            Shell = shell;
        }

        protected virtual void InitializeModules()
        {
            Container.Resolve<IModuleManager>().Run();
        }

        /// <summary>Shows the shell when it is a window.</summary>
        protected virtual void OnInitialized()
        {
            (Shell as Window)?.Show();
        }
    }
}
