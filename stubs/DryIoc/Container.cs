// Stand-in for the DryIoc package (not served here): the container. It keeps registrations per
// service type (closed or open generic), resolves them with constructor injection, reuses
// singletons and scoped services, applies decorators, gives IEnumerable<T> of all registrations,
// and disposes what it owns.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DryIoc
{
    public class Container : IContainer
    {
        private readonly object _lock = new object();
        private readonly Dictionary<Type, List<Registration>> _registrations = new Dictionary<Type, List<Registration>>();
        private readonly Dictionary<Type, List<Factory>> _decorators = new Dictionary<Type, List<Factory>>();
        private readonly Dictionary<object, object> _reused = new Dictionary<object, object>();
        private readonly List<IDisposable> _disposables = new List<IDisposable>();
        private bool _disposed;

        public Container() : this(Rules.Default)
        {
        }

        public Container(Func<Rules, Rules> configure) : this(configure(Rules.Default))
        {
        }

        public Container(Rules rules)
        {
            Rules = rules ?? Rules.Default;
        }

        public Rules Rules { get; }

        public void Register(Type serviceType, Factory factory, IfAlreadyRegistered? ifAlreadyRegistered = null, object serviceKey = null)
        {
            if (serviceType == null) throw new ArgumentNullException(nameof(serviceType));
            if (factory == null) throw new ArgumentNullException(nameof(factory));
            CheckImplementation(serviceType, factory);

            lock (_lock)
            {
                ThrowIfDisposed();
                if (factory.Setup.IsDecorator)
                {
                    GetOrAdd(_decorators, serviceType).Add(factory);
                    return;
                }

                // Nothing here rejects a transient registration whose implementation is
                // IDisposable. DryIoc, by default, throws for one at registration unless its setup
                // allows disposable transients or the rules turn that check off.
                var registrations = GetOrAdd(_registrations, serviceType);
                var existing = registrations.Where(r => Equals(r.ServiceKey, serviceKey)).ToList();
                if (existing.Count > 0)
                {
                    switch (ifAlreadyRegistered ?? IfAlreadyRegistered.AppendNotKeyed)
                    {
                        case IfAlreadyRegistered.Keep:
                            return;
                        case IfAlreadyRegistered.Replace:
                            registrations.RemoveAll(existing.Contains);
                            break;
                        case IfAlreadyRegistered.AppendNotKeyed when serviceKey == null:
                            break;
                        default:
                            throw new ContainerException(serviceKey == null
                                ? $"{serviceType} is already registered."
                                : $"{serviceType} is already registered with key {serviceKey}.");
                    }
                }

                registrations.Add(new Registration(factory, serviceKey));
                if (factory is InstanceFactory instanceFactory)
                {
                    _reused[factory] = instanceFactory.Instance;
                    Own(instanceFactory.Instance);
                }
            }
        }

        public bool IsRegistered(Type serviceType, object serviceKey = null)
        {
            lock (_lock)
            {
                return FindRegistrations(serviceType).Any(r => serviceKey == null || Equals(r.ServiceKey, serviceKey));
            }
        }

        public object Resolve(Type serviceType, object serviceKey, IfUnresolved ifUnresolved) =>
            Resolve(serviceType, serviceKey, ifUnresolved, null);

        public void Dispose()
        {
            List<IDisposable> owned;
            lock (_lock)
            {
                if (_disposed)
                    return;
                _disposed = true;
                owned = _disposables.AsEnumerable().Reverse().ToList();
                _disposables.Clear();
                _reused.Clear();
            }
            foreach (var disposable in owned)
                disposable.Dispose();
        }

        /// <summary>Resolves a constructor parameter of a service being built.</summary>
        internal object ResolveDependency(Type serviceType, Request parent, IfUnresolved ifUnresolved) =>
            Resolve(serviceType, null, ifUnresolved, parent);

        /// <summary>True when a resolve of <paramref name="serviceType"/> has something to go on.</summary>
        internal bool CanResolve(Type serviceType)
        {
            lock (_lock)
            {
                return IsCollection(serviceType, out _)
                    || FindRegistrations(serviceType).Any()
                    || IsContainerInterface(serviceType)
                    || (Rules.ConcreteTypeDynamicRegistrations && IsDynamicallyRegistrable(serviceType));
            }
        }

        private object Resolve(Type serviceType, object serviceKey, IfUnresolved ifUnresolved, Request parent)
        {
            if (serviceType == null) throw new ArgumentNullException(nameof(serviceType));
            var request = new Request(serviceType, serviceKey, parent);
            if (request.HasAncestor(serviceType, serviceKey))
                throw new ContainerException($"Recursive dependency on {serviceType}.{request.Describe()}");

            Factory factory;
            lock (_lock)
            {
                ThrowIfDisposed();
                factory = SelectFactory(serviceType, serviceKey, request);

                if (factory == null && serviceKey == null)
                {
                    if (IsCollection(serviceType, out var itemType))
                        return ResolveAll(itemType, request);
                    if (IsContainerInterface(serviceType))
                        return this;
                    if (Rules.ConcreteTypeDynamicRegistrations && IsDynamicallyRegistrable(serviceType))
                        factory = new ReflectionFactory(serviceType);
                }
            }

            if (factory == null)
            {
                if (ifUnresolved == IfUnresolved.ReturnDefault)
                    return null;
                throw new ContainerException(serviceKey == null
                    ? $"Unable to resolve {serviceType}: it is not registered.{request.Describe()}"
                    : $"Unable to resolve {serviceType} with key {serviceKey}: it is not registered.{request.Describe()}");
            }

            return CreateDecorated(serviceType, factory, request);
        }

        private object ResolveAll(Type itemType, Request request)
        {
            List<Factory> factories;
            lock (_lock)
            {
                factories = FindRegistrations(itemType).Select(r => r.Factory).Where(f => f.CanCreate(itemType)).ToList();
            }
            var items = Array.CreateInstance(itemType, factories.Count);
            for (var i = 0; i < factories.Count; i++)
                items.SetValue(CreateDecorated(itemType, factories[i], new Request(itemType, null, request)), i);
            return items;
        }

        private object CreateDecorated(Type serviceType, Factory factory, Request request)
        {
            Func<object> create = () => GetOrCreate(serviceType, factory, request, null);
            List<Factory> decorators;
            lock (_lock)
            {
                decorators = _decorators.TryGetValue(serviceType, out var found) ? found.ToList() : null;
            }
            if (decorators != null)
            {
                foreach (var decorator in decorators)
                {
                    var inner = create;
                    create = () => GetOrCreate(serviceType, decorator, request, inner);
                }
            }
            return create();
        }

        private object GetOrCreate(Type serviceType, Factory factory, Request request, Func<object> decorated)
        {
            // Every reuse other than Transient, Scoped included, is cached in the container below,
            // so a scoped service resolves even when no scope is open. DryIoc instead throws when
            // a scoped service is resolved with no open scope.
            if (factory.Reuse == Reuse.Transient)
            {
                var transient = factory.Create(this, serviceType, request, decorated);
                if (transient is IDisposable && Rules.TrackingDisposableTransients && !factory.Setup.AllowDisposableTransient)
                {
                    lock (_lock)
                    {
                        Own(transient);
                    }
                }
                return transient;
            }

            // Singleton, and Scoped in the container's own scope: one instance per factory (and
            // per closed type, for open generics). The lock is re-entrant, so dependencies resolve
            // on this thread while it is held.
            lock (_lock)
            {
                ThrowIfDisposed();
                var key = factory.GetReuseKey(serviceType);
                if (_reused.TryGetValue(key, out var reused))
                    return reused;
                var created = factory.Create(this, serviceType, request, decorated);
                _reused[key] = created;
                Own(created);
                return created;
            }
        }

        /// <summary>The factory that serves a single resolve; null when nothing is registered.</summary>
        private Factory SelectFactory(Type serviceType, object serviceKey, Request request)
        {
            var candidates = FindRegistrations(serviceType)
                .Where(r => Equals(r.ServiceKey, serviceKey))
                .Select(r => r.Factory)
                .ToArray();
            if (candidates.Length <= 1)
                return candidates.FirstOrDefault();

            var selected = Rules.FactorySelector?.Invoke(serviceType, candidates);
            if (selected == null)
                throw new ContainerException(
                    $"Expecting a single default registration of {serviceType} but found {candidates.Length}: " +
                    string.Join(", ", candidates.Select(f => f.ImplementationType?.ToString() ?? f.GetType().Name)) +
                    $".{request.Describe()}");
            return selected;
        }

        /// <summary>
        /// Registrations of <paramref name="serviceType"/>; for a closed generic type without its
        /// own, those of its open generic definition that can be closed over it.
        /// </summary>
        private IEnumerable<Registration> FindRegistrations(Type serviceType)
        {
            if (_registrations.TryGetValue(serviceType, out var exact) && exact.Count > 0)
                return exact;
            if (serviceType.IsGenericType && !serviceType.IsGenericTypeDefinition
                && _registrations.TryGetValue(serviceType.GetGenericTypeDefinition(), out var open))
                return open.Where(r => r.Factory.CanCreate(serviceType));
            return Enumerable.Empty<Registration>();
        }

        private void Own(object instance)
        {
            if (instance is IDisposable disposable && !ReferenceEquals(instance, this) && !_disposables.Contains(disposable))
                _disposables.Add(disposable);
        }

        private void ThrowIfDisposed()
        {
            if (_disposed)
                throw new ContainerException("The container is disposed.");
        }

        private bool IsCollection(Type serviceType, out Type itemType)
        {
            itemType = serviceType.IsGenericType && serviceType.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                ? serviceType.GetGenericArguments()[0]
                : null;
            return itemType != null && !_registrations.ContainsKey(serviceType);
        }

        private bool IsContainerInterface(Type serviceType) =>
            serviceType.IsInterface && serviceType.IsInstanceOfType(this)
            && (serviceType == typeof(IContainer) || serviceType == typeof(IResolverContext)
                || serviceType == typeof(IResolver) || serviceType == typeof(IRegistrator));

        private static bool IsDynamicallyRegistrable(Type type) =>
            type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters && type != typeof(string)
            && !typeof(Delegate).IsAssignableFrom(type) && type.GetConstructors().Length > 0;

        private static void CheckImplementation(Type serviceType, Factory factory)
        {
            var implementationType = factory.ImplementationType;
            if (implementationType == null)
                return;
            if (serviceType.IsGenericTypeDefinition != implementationType.IsGenericTypeDefinition)
                throw new ContainerException($"{implementationType} cannot serve {serviceType}: only an open generic implementation serves an open generic service.");
            if (serviceType.IsGenericTypeDefinition
                ? !GenericTypes.SelfBaseTypesAndInterfaces(implementationType).Any(t => t.IsGenericType && t.GetGenericTypeDefinition() == serviceType)
                : !serviceType.IsAssignableFrom(implementationType))
                throw new ContainerException($"{implementationType} does not implement {serviceType}.");
        }

        private static List<T> GetOrAdd<T>(Dictionary<Type, List<T>> map, Type key)
        {
            if (!map.TryGetValue(key, out var list))
                map[key] = list = new List<T>();
            return list;
        }

        private sealed class Registration
        {
            public Registration(Factory factory, object serviceKey)
            {
                Factory = factory;
                ServiceKey = serviceKey;
            }

            public Factory Factory { get; }
            public object ServiceKey { get; }
        }
    }
}
