// Stand-in for Ninject's StandardKernel (the Ninject package is not served here): holds the
// modules' bindings, resolves services from them, injects constructors and keeps singletons.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Ninject.Activation;
using Ninject.Activation.Providers;
using Ninject.Activation.Strategies;
using Ninject.Components;
using Ninject.Modules;
using Ninject.Parameters;
using Ninject.Planning.Bindings;

namespace Ninject
{
    public class StandardKernel : IKernel
    {
        private readonly Dictionary<Type, List<IBinding>> _bindings = new Dictionary<Type, List<IBinding>>();
        private readonly Dictionary<BindingConfiguration, object> _singletons = new Dictionary<BindingConfiguration, object>();

        public StandardKernel(NinjectSettings settings)
        {
            Components = new ComponentContainer();
            if (settings.LoadExtensions)
            {
                // This stub searches the base directory for this one fixed file pattern only.
                // Ninject instead takes its extension search patterns from the settings, which by
                // default also include the Ninject.Web*.dll files.
                foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "Ninject.Extensions.*.dll"))
                {
                    Load(Assembly.LoadFrom(file));
                }
            }
        }

        public IComponentContainer Components { get; }

        public void Load(params INinjectModule[] modules)
        {
            foreach (var module in modules)
            {
                module.OnLoad(this);
            }
        }

        public void Load(params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                Load(assembly.GetExportedTypes()
                    .Where(t => typeof(INinjectModule).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                    .Select(t => (INinjectModule)Activator.CreateInstance(t))
                    .ToArray());
            }
        }

        public void AddBinding(IBinding binding)
        {
            if (!_bindings.TryGetValue(binding.Service, out var list))
            {
                _bindings[binding.Service] = list = new List<IBinding>();
            }
            list.Add(binding);
        }

        public bool CanResolve(Type service)
        {
            return _bindings.ContainsKey(service) || IsSelfBindable(service);
        }

        public T Get<T>(params IParameter[] parameters)
        {
            return (T)Get(typeof(T), parameters);
        }

        public object Get(Type service, params IParameter[] parameters)
        {
            return Resolve(new Request(service, parameters));
        }

        public IEnumerable<T> GetAll<T>(params IParameter[] parameters)
        {
            return GetAll(typeof(T), parameters).Cast<T>();
        }

        public IEnumerable<object> GetAll(Type service, params IParameter[] parameters)
        {
            var request = new Request(service, parameters);
            return BindingsFor(service).Select(b => Activate(new Context(this, request, b))).ToList();
        }

        public object Resolve(IRequest request)
        {
            var bindings = BindingsFor(request.Service);
            if (bindings.Count == 0 && IsSelfBindable(request.Service))
            {
                // Implicit self-binding: a concrete class resolves to itself, transient.
                var service = request.Service;
                // The implicit self-binding goes only into this copied list and is never kept, so
                // each such request builds a new one. Ninject instead adds the self-binding to the
                // kernel's bindings.
                bindings.Add(new Binding(service, new BindingConfiguration { ProviderCallback = c => StandardProvider.Create(c, service) }));
            }
            if (bindings.Count == 0)
            {
                throw new ActivationException($"Error activating {request.Service.Name}: no matching bindings are available, and the type is not self-bindable.");
            }
            if (bindings.Count > 1)
            {
                throw new ActivationException($"Error activating {request.Service.Name}: more than one matching bindings are available.");
            }
            return Activate(new Context(this, request, bindings[0]));
        }

        /// <summary>
        /// In this stub, Release knows only singleton instances and disposes them directly. Ninject
        /// passes a released instance through its deactivation pipeline.
        /// </summary>
        public bool Release(object instance)
        {
            lock (_singletons)
            {
                var entry = _singletons.FirstOrDefault(e => ReferenceEquals(e.Value, instance));
                if (entry.Key == null)
                {
                    return false;
                }
                _singletons.Remove(entry.Key);
            }
            (instance as IDisposable)?.Dispose();
            return true;
        }

        public void Dispose()
        {
            List<object> instances;
            lock (_singletons)
            {
                instances = _singletons.Values.Distinct().ToList();
                _singletons.Clear();
            }
            foreach (var disposable in instances.OfType<IDisposable>())
            {
                disposable.Dispose();
            }
        }

        private List<IBinding> BindingsFor(Type service)
        {
            return _bindings.TryGetValue(service, out var list) ? list.ToList() : new List<IBinding>();
        }

        private object Activate(IContext context)
        {
            var configuration = context.Binding.BindingConfiguration;
            if (!configuration.IsSingleton)
            {
                return Create(context);
            }
            // One instance per binding configuration, so a binding made for several services
            // gives each of them the same instance.
            lock (_singletons)
            {
                if (!_singletons.TryGetValue(configuration, out var instance))
                {
                    instance = Create(context);
                    _singletons[configuration] = instance;
                }
                return instance;
            }
        }

        private object Create(IContext context)
        {
            var reference = new InstanceReference { Instance = context.Binding.BindingConfiguration.ProviderCallback(context) };
            foreach (var strategy in Components.GetAll<IActivationStrategy>())
            {
                strategy.Activate(context, reference);
            }
            return reference.Instance;
        }

        private static bool IsSelfBindable(Type type)
        {
            return !type.IsInterface && !type.IsAbstract && !type.IsValueType && type != typeof(string) && !type.ContainsGenericParameters;
        }
    }
}
