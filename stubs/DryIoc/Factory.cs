// Stand-in for the DryIoc package (not served here): the factories behind registrations - by
// reflection over a constructor, by a delegate, or a ready instance.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace DryIoc
{
    /// <summary>Creates the service of a registration.</summary>
    public abstract class Factory
    {
        protected Factory(IReuse reuse, Setup setup)
        {
            // A null reuse becomes Transient here whatever the container's rules say, whereas
            // DryIoc leaves it unset so that Rules.DefaultReuse applies when the service is
            // resolved.
            Reuse = reuse ?? DryIoc.Reuse.Transient;
            Setup = setup ?? Setup.Default;
        }

        public IReuse Reuse { get; }

        public Setup Setup { get; }

        /// <summary>The class this factory constructs, when it constructs one by reflection.</summary>
        public virtual Type ImplementationType => null;

        /// <summary>True when this factory can make <paramref name="serviceType"/> (matters for open generics).</summary>
        internal virtual bool CanCreate(Type serviceType) => true;

        /// <summary>What reused instances of this factory are cached under for <paramref name="serviceType"/>.</summary>
        internal virtual object GetReuseKey(Type serviceType) => this;

        /// <summary>
        /// Creates the service for <paramref name="serviceType"/>. <paramref name="decorated"/> is
        /// set when this factory is a decorator: it gives the service being decorated.
        /// </summary>
        internal abstract object Create(Container container, Type serviceType, Request request, Func<object> decorated);
    }

    /// <summary>Builds the implementation type through a constructor, resolving its parameters.</summary>
    public sealed class ReflectionFactory : Factory
    {
        private readonly Type _implementationType;
        private readonly Made _made;

        public ReflectionFactory(Type implementationType, IReuse reuse = null, Made made = null, Setup setup = null)
            : base(reuse, setup)
        {
            _implementationType = implementationType ?? throw new ArgumentNullException(nameof(implementationType));
            if (!implementationType.IsClass || implementationType.IsAbstract)
                throw new ContainerException($"{implementationType} is not a concrete class, so it cannot be constructed.");
            _made = made ?? Made.Default;
        }

        public override Type ImplementationType => _implementationType;

        /// <summary>A transient reflection factory for <paramref name="implementationType"/>.</summary>
        public static ReflectionFactory Of(Type implementationType) => new ReflectionFactory(implementationType);

        internal override bool CanCreate(Type serviceType) => GetImplementationType(serviceType) != null;

        internal override object GetReuseKey(Type serviceType) =>
            _implementationType.IsGenericTypeDefinition ? (object)Tuple.Create(this, GetImplementationType(serviceType)) : this;

        internal override object Create(Container container, Type serviceType, Request request, Func<object> decorated)
        {
            var implementationType = GetImplementationType(serviceType)
                ?? throw new ContainerException($"{_implementationType} cannot be closed to give {serviceType}.");

            bool IsDecoratedParameter(ParameterInfo p) => decorated != null && p.ParameterType == serviceType;
            Type GetParameterServiceType(ParameterInfo p) => _made.Parameters?.GetRequiredServiceType(p) ?? p.ParameterType;

            var selector = _made.FactoryMethod ?? container.Rules.FactoryMethod;
            ConstructorInfo constructor;
            if (selector != null)
            {
                constructor = selector(implementationType,
                    p => IsDecoratedParameter(p) || p.IsOptional || container.CanResolve(GetParameterServiceType(p)));
                if (constructor == null)
                    throw new ContainerException($"Unable to resolve {implementationType}: none of its public constructors has parameters that can all be resolved.{request.Describe()}");
            }
            else
            {
                var constructors = implementationType.GetConstructors();
                if (constructors.Length != 1)
                    throw new ContainerException($"Unable to select the single public constructor of {implementationType}: it has {constructors.Length}.{request.Describe()}");
                constructor = constructors[0];
            }

            var arguments = constructor.GetParameters().Select(p =>
            {
                if (IsDecoratedParameter(p))
                    return decorated();
                var value = container.ResolveDependency(GetParameterServiceType(p), request,
                    p.IsOptional ? IfUnresolved.ReturnDefault : IfUnresolved.Throw);
                if (value == null && p.IsOptional && p.DefaultValue != DBNull.Value && p.DefaultValue != Missing.Value)
                    return p.DefaultValue;
                return value;
            }).ToArray();

            try
            {
                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>The implementation type for <paramref name="serviceType"/>, closed if it is open generic; null if it cannot be.</summary>
        internal Type GetImplementationType(Type serviceType)
        {
            if (!_implementationType.IsGenericTypeDefinition)
                return _implementationType;
            return GenericTypes.Close(_implementationType, serviceType);
        }
    }

    /// <summary>Makes the service by calling a delegate with the container.</summary>
    public sealed class DelegateFactory : Factory
    {
        private readonly Func<IResolverContext, object> _factoryDelegate;

        public DelegateFactory(Func<IResolverContext, object> factoryDelegate, IReuse reuse = null, Setup setup = null)
            : base(reuse, setup)
        {
            _factoryDelegate = factoryDelegate ?? throw new ArgumentNullException(nameof(factoryDelegate));
        }

        internal override object Create(Container container, Type serviceType, Request request, Func<object> decorated)
        {
            var service = _factoryDelegate(container);
            if (service != null && !serviceType.IsInstanceOfType(service))
                throw new ContainerException($"The delegate registered for {serviceType} returned a {service.GetType()}.");
            return service;
        }
    }

    /// <summary>Gives a ready instance; it lives, and is disposed, with the container.</summary>
    internal sealed class InstanceFactory : Factory
    {
        public InstanceFactory(object instance, Setup setup) : base(DryIoc.Reuse.Singleton, setup)
        {
            Instance = instance;
        }

        public object Instance { get; }

        internal override object Create(Container container, Type serviceType, Request request, Func<object> decorated) => Instance;
    }

    /// <summary>One step of a resolution: the service asked for and the steps that led to it.</summary>
    internal sealed class Request
    {
        public Request(Type serviceType, object serviceKey, Request parent)
        {
            ServiceType = serviceType;
            ServiceKey = serviceKey;
            Parent = parent;
        }

        public Type ServiceType { get; }
        public object ServiceKey { get; }
        public Request Parent { get; }

        public bool HasAncestor(Type serviceType, object serviceKey)
        {
            for (var r = Parent; r != null; r = r.Parent)
                if (r.ServiceType == serviceType && Equals(r.ServiceKey, serviceKey))
                    return true;
            return false;
        }

        public string Describe()
        {
            var chain = new List<string>();
            for (var r = this; r != null; r = r.Parent)
                chain.Add(r.ServiceKey == null ? r.ServiceType.ToString() : $"{r.ServiceType} (key {r.ServiceKey})");
            return chain.Count == 0 ? "" : " Resolving: " + string.Join(" <- ", chain);
        }
    }

    /// <summary>Closing open generic implementation types over the arguments of a closed service type.</summary>
    internal static class GenericTypes
    {
        public static Type Close(Type implementationDefinition, Type closedServiceType)
        {
            if (!closedServiceType.IsGenericType || closedServiceType.ContainsGenericParameters)
                return null;
            var serviceDefinition = closedServiceType.GetGenericTypeDefinition();
            var parameters = implementationDefinition.GetGenericArguments();

            foreach (var candidate in SelfBaseTypesAndInterfaces(implementationDefinition))
            {
                if (!candidate.IsGenericType || candidate.GetGenericTypeDefinition() != serviceDefinition)
                    continue;
                var map = new Dictionary<Type, Type>();
                if (!Unify(candidate, closedServiceType, map) || !parameters.All(map.ContainsKey))
                    continue;
                try
                {
                    return implementationDefinition.MakeGenericType(parameters.Select(p => map[p]).ToArray());
                }
                catch (ArgumentException)
                {
                    // The arguments break a constraint of the implementation: it does not serve this type.
                }
            }
            return null;
        }

        public static IEnumerable<Type> SelfBaseTypesAndInterfaces(Type type)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                yield return t;
            foreach (var i in type.GetInterfaces())
                yield return i;
        }

        /// <summary>The generic parameters that <paramref name="type"/> is written with.</summary>
        public static IEnumerable<Type> ParametersUsedIn(Type type)
        {
            if (type.IsGenericParameter)
                return new[] { type };
            if (type.HasElementType)
                return ParametersUsedIn(type.GetElementType());
            if (type.IsGenericType)
                return type.GetGenericArguments().SelectMany(ParametersUsedIn);
            return Enumerable.Empty<Type>();
        }

        private static bool Unify(Type pattern, Type concrete, Dictionary<Type, Type> map)
        {
            if (pattern.IsGenericParameter)
            {
                if (map.TryGetValue(pattern, out var bound))
                    return bound == concrete;
                map[pattern] = concrete;
                return true;
            }
            if (pattern.IsArray)
                return concrete.IsArray && pattern.GetArrayRank() == concrete.GetArrayRank()
                    && Unify(pattern.GetElementType(), concrete.GetElementType(), map);
            if (pattern.IsGenericType && pattern.ContainsGenericParameters)
            {
                if (!concrete.IsGenericType || concrete.GetGenericTypeDefinition() != pattern.GetGenericTypeDefinition())
                    return false;
                var patternArguments = pattern.GetGenericArguments();
                var concreteArguments = concrete.GetGenericArguments();
                for (var i = 0; i < patternArguments.Length; i++)
                    if (!Unify(patternArguments[i], concreteArguments[i], map))
                        return false;
                return true;
            }
            return pattern == concrete;
        }
    }
}
