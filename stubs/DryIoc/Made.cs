// Stand-in for the DryIoc package (not served here): how a reflection registration is made -
// which constructor it uses and where particular parameters come from.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DryIoc
{
    /// <summary>
    /// Picks the constructor of <paramref name="implementationType"/>; <paramref name="isResolvable"/>
    /// tells whether the container can supply a parameter.
    /// </summary>
    public delegate ConstructorInfo FactoryMethodSelector(Type implementationType, Func<ParameterInfo, bool> isResolvable);

    public static class FactoryMethod
    {
        /// <summary>
        /// The public constructor with the most parameters whose parameters the container can all
        /// supply (registered, a collection, or optional); null when there is none.
        /// </summary>
        public static readonly FactoryMethodSelector ConstructorWithResolvableArguments = (implementationType, isResolvable) =>
            implementationType.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault(c => c.GetParameters().All(isResolvable));
    }

    /// <summary>Says where the values of particular constructor parameters come from.</summary>
    public sealed class ParameterSelector
    {
        private readonly KeyValuePair<Type, Type>[] _requiredServiceTypes;

        internal ParameterSelector(KeyValuePair<Type, Type>[] requiredServiceTypes)
        {
            _requiredServiceTypes = requiredServiceTypes;
        }

        /// <summary>
        /// A parameter of type <typeparamref name="T"/> gets the service registered as
        /// <paramref name="requiredServiceType"/> instead of the one registered as T.
        /// </summary>
        public ParameterSelector Type<T>(Type requiredServiceType)
        {
            if (!typeof(T).IsAssignableFrom(requiredServiceType))
                throw new ContainerException($"{requiredServiceType} is not assignable to parameter type {typeof(T)}.");
            return new ParameterSelector(_requiredServiceTypes
                .Where(p => p.Key != typeof(T))
                .Concat(new[] { new KeyValuePair<Type, Type>(typeof(T), requiredServiceType) })
                .ToArray());
        }

        /// <summary>The service type to resolve for <paramref name="parameter"/>, or null for the usual one.</summary>
        internal Type GetRequiredServiceType(ParameterInfo parameter) =>
            _requiredServiceTypes.FirstOrDefault(p => p.Key == parameter.ParameterType).Value;
    }

    public static class Parameters
    {
        /// <summary>Parameters resolved by their own type (the start of a selector).</summary>
        public static readonly ParameterSelector Of = new ParameterSelector(new KeyValuePair<Type, Type>[0]);
    }

    /// <summary>The constructor choice and parameter sources of a reflection registration.</summary>
    public sealed class Made
    {
        public static readonly Made Default = new Made(null, null);

        private Made(FactoryMethodSelector factoryMethod, ParameterSelector parameters)
        {
            FactoryMethod = factoryMethod;
            Parameters = parameters;
        }

        public FactoryMethodSelector FactoryMethod { get; }

        public ParameterSelector Parameters { get; }

        public static Made Of(FactoryMethodSelector factoryMethod = null, ParameterSelector parameters = null) =>
            new Made(factoryMethod, parameters);

        public static implicit operator Made(ParameterSelector parameters) => new Made(null, parameters);
    }
}
