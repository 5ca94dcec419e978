// Stand-in for the DryIoc package (not served here): the registration methods that callers use
// on IRegistrator/IContainer, and the service-type discovery behind RegisterMany.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace DryIoc
{
    public static class Registrator
    {
        /// <summary>Service-type condition for RegisterMany: register under interfaces only.</summary>
        public static readonly Func<Type, bool> Interfaces = t => t.IsInterface;

        /// <summary>General-purpose types that are never taken as services of an implementation.</summary>
        private static readonly Type[] ExcludedServiceTypes =
        {
            typeof(object), typeof(ValueType), typeof(IDisposable), typeof(ICloneable), typeof(IComparable),
            typeof(IComparable<>), typeof(IEquatable<>), typeof(IConvertible), typeof(IFormattable),
            typeof(ISerializable), typeof(IEnumerable), typeof(IEnumerable<>), typeof(ICollection), typeof(ICollection<>),
            typeof(IList), typeof(IList<>), typeof(IStructuralEquatable), typeof(IStructuralComparable),
            typeof(Exception), typeof(Attribute)
        };

        public static void Register<TService, TImplementation>(this IRegistrator registrator, IReuse reuse = null,
            Made made = null, Setup setup = null, IfAlreadyRegistered? ifAlreadyRegistered = null, object serviceKey = null)
            where TImplementation : TService =>
            registrator.Register(typeof(TService), new ReflectionFactory(typeof(TImplementation), reuse, made, setup), ifAlreadyRegistered, serviceKey);

        /// <summary>Registers a class as a service of its own type.</summary>
        public static void Register<TServiceAndImplementation>(this IRegistrator registrator, IReuse reuse = null,
            Made made = null, Setup setup = null, IfAlreadyRegistered? ifAlreadyRegistered = null, object serviceKey = null) =>
            registrator.Register(typeof(TServiceAndImplementation), reuse, made, setup, ifAlreadyRegistered, serviceKey);

        /// <summary>Registers an implementation type, open generic ones included, for a service type.</summary>
        public static void Register(this IRegistrator registrator, Type serviceType, Type implementationType, IReuse reuse = null,
            Made made = null, Setup setup = null, IfAlreadyRegistered? ifAlreadyRegistered = null, object serviceKey = null) =>
            registrator.Register(serviceType, new ReflectionFactory(implementationType, reuse, made, setup), ifAlreadyRegistered, serviceKey);

        /// <summary>Registers a class as a service of its own type.</summary>
        public static void Register(this IRegistrator registrator, Type serviceAndImplementationType, IReuse reuse = null,
            Made made = null, Setup setup = null, IfAlreadyRegistered? ifAlreadyRegistered = null, object serviceKey = null) =>
            registrator.Register(serviceAndImplementationType, new ReflectionFactory(serviceAndImplementationType, reuse, made, setup), ifAlreadyRegistered, serviceKey);

        /// <summary>Registers a delegate that makes the service from the resolver.</summary>
        public static void RegisterDelegate<TService>(this IRegistrator registrator, Func<IResolverContext, TService> factoryDelegate,
            IReuse reuse = null, Setup setup = null, IfAlreadyRegistered? ifAlreadyRegistered = null, object serviceKey = null) =>
            registrator.Register(typeof(TService), new DelegateFactory(r => factoryDelegate(r), reuse, setup), ifAlreadyRegistered, serviceKey);

        /// <summary>Registers a delegate that makes the service without the resolver.</summary>
        public static void RegisterDelegate<TService>(this IRegistrator registrator, Func<TService> factoryDelegate,
            IReuse reuse = null, Setup setup = null, IfAlreadyRegistered? ifAlreadyRegistered = null, object serviceKey = null) =>
            registrator.Register(typeof(TService), new DelegateFactory(_ => factoryDelegate(), reuse, setup), ifAlreadyRegistered, serviceKey);

        /// <summary>Registers a ready instance under its declared type <typeparamref name="TService"/>.</summary>
        public static void RegisterInstance<TService>(this IRegistrator registrator, TService instance,
            IfAlreadyRegistered? ifAlreadyRegistered = null, Setup setup = null, object serviceKey = null) =>
            registrator.Register(typeof(TService), new InstanceFactory(instance, setup), ifAlreadyRegistered, serviceKey);

        /// <summary>Registers a ready instance under <paramref name="serviceType"/>.</summary>
        public static void RegisterInstance(this IRegistrator registrator, Type serviceType, object instance,
            IfAlreadyRegistered? ifAlreadyRegistered = null, Setup setup = null, object serviceKey = null)
        {
            if (instance != null && !serviceType.IsInstanceOfType(instance))
                throw new ContainerException($"The instance of {instance.GetType()} is not a {serviceType}.");
            registrator.Register(serviceType, new InstanceFactory(instance, setup), ifAlreadyRegistered, serviceKey);
        }

        /// <summary>
        /// Registers every concrete class of the assemblies under those of its service types
        /// (<see cref="GetImplementedServiceTypes"/>) that pass <paramref name="type"/>; one factory
        /// per class, so a reused instance is shared by all its service types.
        /// </summary>
        public static void RegisterMany(this IRegistrator registrator, IEnumerable<Assembly> implTypeAssemblies,
            Func<Type, bool> type = null, IReuse reuse = null, Made made = null, Setup setup = null,
            IfAlreadyRegistered? ifAlreadyRegistered = null)
        {
            foreach (var implementationType in GetImplementationTypes(implTypeAssemblies))
            {
                var serviceTypes = implementationType.GetImplementedServiceTypes().Where(type ?? (_ => true)).ToArray();
                if (serviceTypes.Length == 0)
                    continue;
                var factory = new ReflectionFactory(implementationType, reuse, made, setup);
                foreach (var serviceType in serviceTypes)
                    registrator.Register(serviceType, factory, ifAlreadyRegistered);
            }
        }

        /// <summary>
        /// Registers every concrete class of the assemblies under the service types that
        /// <paramref name="getServiceTypes"/> gives it, with the factory that
        /// <paramref name="getImplFactory"/> makes (by default a transient reflection factory).
        /// </summary>
        public static void RegisterMany(this IRegistrator registrator, IEnumerable<Assembly> implTypeAssemblies,
            Func<Type, Type[]> getServiceTypes, Func<Type, Factory> getImplFactory = null,
            IfAlreadyRegistered? ifAlreadyRegistered = null)
        {
            foreach (var implementationType in GetImplementationTypes(implTypeAssemblies))
            {
                var serviceTypes = getServiceTypes(implementationType);
                if (serviceTypes == null || serviceTypes.Length == 0)
                    continue;
                var factory = getImplFactory?.Invoke(implementationType) ?? new ReflectionFactory(implementationType);
                foreach (var serviceType in serviceTypes)
                    registrator.Register(serviceType, factory, ifAlreadyRegistered);
            }
        }

        public static bool IsRegistered<TService>(this IRegistrator registrator, object serviceKey = null) =>
            registrator.IsRegistered(typeof(TService), serviceKey);

        /// <summary>
        /// The types a class can be registered as: itself, its base classes and its interfaces,
        /// less general-purpose ones such as <see cref="IDisposable"/>; public ones only unless
        /// <paramref name="nonPublicServiceTypes"/>. For an open generic class, the open generic
        /// definitions that use all of its type parameters.
        /// </summary>
        public static Type[] GetImplementedServiceTypes(this Type type, bool nonPublicServiceTypes = false)
        {
            var candidates = GenericTypes.SelfBaseTypesAndInterfaces(type)
                .Where(t => nonPublicServiceTypes || t.IsPublic || t.IsNestedPublic)
                .Where(t => !ExcludedServiceTypes.Contains(t.IsGenericType ? t.GetGenericTypeDefinition() : t));

            if (type.IsGenericTypeDefinition)
            {
                var parameters = type.GetGenericArguments();
                candidates = candidates
                    .Where(t => t.IsGenericType && parameters.All(GenericTypes.ParametersUsedIn(t).Contains))
                    .Select(t => t.GetGenericTypeDefinition());
            }

            return candidates.Distinct().ToArray();
        }

        private static IEnumerable<Type> GetImplementationTypes(IEnumerable<Assembly> assemblies) =>
            assemblies.Distinct().SelectMany(GetTypes).Where(t =>
                t.IsClass && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t)
                && !t.IsDefined(typeof(CompilerGeneratedAttribute), false));

        private static IEnumerable<Type> GetTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }

    public static class Resolver
    {
        public static TService Resolve<TService>(this IResolver resolver, IfUnresolved ifUnresolved = IfUnresolved.Throw) =>
            (TService)resolver.Resolve(typeof(TService), null, ifUnresolved);

        /// <summary>Resolves the service registered under <paramref name="serviceKey"/>.</summary>
        public static TService Resolve<TService>(this IResolver resolver, object serviceKey, IfUnresolved ifUnresolved = IfUnresolved.Throw) =>
            (TService)resolver.Resolve(typeof(TService), serviceKey, ifUnresolved);

        public static object Resolve(this IResolver resolver, Type serviceType, IfUnresolved ifUnresolved = IfUnresolved.Throw) =>
            resolver.Resolve(serviceType, null, ifUnresolved);
    }

    /// <summary>Reflection helpers that callers use on types.</summary>
    public static class ReflectionTools
    {
        public static bool IsClass(this Type type) => type.IsClass;

        public static Assembly GetAssembly(this Type type) => type.Assembly;
    }
}
