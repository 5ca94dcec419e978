// Stand-in for Prism (Prism.Modularity; not served here): modules, the catalog that lists them and
// the manager that loads them - creating each module and letting its registrations take effect.
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Ioc;

namespace Prism.Modularity
{
    public interface IModule
    {
        void RegisterTypes(IContainerRegistry containerRegistry);

        void OnInitialized(IContainerProvider containerProvider);
    }

    public enum InitializationMode
    {
        /// <summary>Loaded when the bootstrapper starts the modules.</summary>
        WhenAvailable,
        /// <summary>Loaded only when asked for by name.</summary>
        OnDemand
    }

    public enum ModuleState
    {
        NotStarted,
        Initialized
    }

    public interface IModuleInfo
    {
        string ModuleName { get; }

        /// <summary>The assembly-qualified name of the module class.</summary>
        string ModuleType { get; }

        InitializationMode InitializationMode { get; }

        ModuleState State { get; set; }
    }

    public class ModuleInfo : IModuleInfo
    {
        public ModuleInfo(Type moduleType) : this(moduleType, moduleType?.Name)
        {
        }

        public ModuleInfo(Type moduleType, string moduleName, InitializationMode initializationMode = InitializationMode.WhenAvailable)
        {
            if (moduleType == null) throw new ArgumentNullException(nameof(moduleType));
            if (!typeof(IModule).IsAssignableFrom(moduleType))
                throw new ArgumentException($"{moduleType} is not an IModule.", nameof(moduleType));
            Type = moduleType;
            ModuleName = moduleName ?? moduleType.Name;
            InitializationMode = initializationMode;
        }

        public string ModuleName { get; }

        public string ModuleType => Type.AssemblyQualifiedName;

        public InitializationMode InitializationMode { get; }

        public ModuleState State { get; set; }

        internal Type Type { get; }
    }

    public interface IModuleCatalog
    {
        IEnumerable<IModuleInfo> Modules { get; }

        IModuleCatalog AddModule(IModuleInfo moduleInfo);
    }

    public class ModuleCatalog : IModuleCatalog
    {
        private readonly List<IModuleInfo> _modules = new List<IModuleInfo>();

        public IEnumerable<IModuleInfo> Modules => _modules.ToList();

        /// <summary>Adds a module; a second module of the same name is refused.</summary>
        public IModuleCatalog AddModule(IModuleInfo moduleInfo)
        {
            if (moduleInfo == null) throw new ArgumentNullException(nameof(moduleInfo));
            if (_modules.Any(m => m.ModuleName == moduleInfo.ModuleName))
                throw new InvalidOperationException($"A module named {moduleInfo.ModuleName} is already in the catalog.");
            _modules.Add(moduleInfo);
            return this;
        }
    }

    public static class ModuleCatalogExtensions
    {
        /// <summary>Adds module <typeparamref name="T"/> under its type name.</summary>
        public static IModuleCatalog AddModule<T>(this IModuleCatalog catalog, InitializationMode mode = InitializationMode.WhenAvailable)
            where T : IModule =>
            catalog.AddModule(new ModuleInfo(typeof(T), typeof(T).Name, mode));
    }

    public interface IModuleManager
    {
        /// <summary>Loads every module of the catalog that is loaded when available.</summary>
        void Run();

        /// <summary>Loads the named module, unless it is loaded already.</summary>
        void LoadModule(string moduleName);
    }

    public class ModuleManager : IModuleManager
    {
        private readonly IModuleCatalog _moduleCatalog;
        private readonly IContainerExtension _containerExtension;

        public ModuleManager(IModuleCatalog moduleCatalog, IContainerExtension containerExtension)
        {
            _moduleCatalog = moduleCatalog ?? throw new ArgumentNullException(nameof(moduleCatalog));
            _containerExtension = containerExtension ?? throw new ArgumentNullException(nameof(containerExtension));
        }

        public void Run()
        {
            foreach (var moduleInfo in _moduleCatalog.Modules.Where(m => m.InitializationMode == InitializationMode.WhenAvailable))
                Load(moduleInfo);
        }

        public void LoadModule(string moduleName)
        {
            var moduleInfo = _moduleCatalog.Modules.FirstOrDefault(m => m.ModuleName == moduleName)
                ?? throw new InvalidOperationException($"No module named {moduleName} is in the catalog.");
            Load(moduleInfo);
        }

        /// <summary>Creates the module through the container, then lets it register its types and initialise.</summary>
        private void Load(IModuleInfo moduleInfo)
        {
            if (moduleInfo.State == ModuleState.Initialized)
                return;
            var moduleType = (moduleInfo as ModuleInfo)?.Type ?? Type.GetType(moduleInfo.ModuleType, true);
            var module = (IModule)_containerExtension.Resolve(moduleType);
            module.RegisterTypes(_containerExtension);
            module.OnInitialized(_containerExtension);
            moduleInfo.State = ModuleState.Initialized;
        }
    }
}
