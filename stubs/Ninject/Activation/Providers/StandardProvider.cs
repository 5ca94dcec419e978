// Stand-in for Ninject's StandardProvider (the Ninject package is not served here): builds an
// instance of a bound type through the constructor with the most parameters that can be supplied.
using System;
using System.Linq;
using System.Reflection;
using Ninject.Parameters;
using Ninject.Planning.Targets;

namespace Ninject.Activation.Providers
{
    internal static class StandardProvider
    {
        public static object Create(IContext context, Type type)
        {
            var constructor = type.GetConstructors()
                .Where(c => c.GetParameters().All(p => CanInject(context, p)))
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault();
            if (constructor == null)
            {
                throw new ActivationException($"Error activating {type.Name}: no constructor can be satisfied from the bindings and constructor arguments.");
            }

            // Parameters marked to inherit reach the resolutions of this constructor's own
            // dependencies, and theirs in turn.
            var inherited = context.Parameters.Where(p => p.ShouldInherit).ToList();
            var arguments = constructor.GetParameters().Select(p =>
            {
                var argument = FindArgument(context, p.Name);
                if (argument != null)
                {
                    return argument.GetValue(context, new ParameterTarget(p));
                }
                return context.Kernel.CanResolve(p.ParameterType)
                    ? context.Kernel.Resolve(new Request(p.ParameterType, inherited))
                    : p.DefaultValue;
            }).ToArray();
            return constructor.Invoke(arguments);
        }

        private static bool CanInject(IContext context, ParameterInfo parameter)
        {
            return FindArgument(context, parameter.Name) != null || context.Kernel.CanResolve(parameter.ParameterType) || parameter.HasDefaultValue;
        }

        /// <summary>Constructor arguments match by parameter name; the first one given wins.</summary>
        private static ConstructorArgument FindArgument(IContext context, string name)
        {
            return context.Parameters.OfType<ConstructorArgument>().FirstOrDefault(a => a.Name == name);
        }

        private class ParameterTarget : ITarget
        {
            public ParameterTarget(ParameterInfo parameter)
            {
                Name = parameter.Name;
                Type = parameter.ParameterType;
            }

            public string Name { get; }

            public Type Type { get; }
        }
    }
}
