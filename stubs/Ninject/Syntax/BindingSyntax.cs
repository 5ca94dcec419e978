// Stand-in for Ninject's fluent binding syntax (the Ninject package is not served here):
// Bind<T>().To<U>() / ToMethod(...), then InSingletonScope() and WithConstructorArgument(...).
using System;
using Ninject.Activation;
using Ninject.Activation.Providers;
using Ninject.Parameters;
using Ninject.Planning.Bindings;

namespace Ninject.Syntax
{
    public interface IBindingSyntax
    {
        BindingConfiguration BindingConfiguration { get; }

        IKernel Kernel { get; }
    }

    /// <summary>
    /// This stub's binding syntax offers only To and ToMethod here, and then only singleton scope
    /// and constructor arguments. Ninject's syntax also has ToSelf, ToConstant, ToProvider,
    /// conditions, names, other scopes and activation actions.
    /// </summary>
    public interface IBindingToSyntax<T> : IBindingSyntax
    {
        IBindingWhenInNamedWithOrOnSyntax<TImplementation> To<TImplementation>()
            where TImplementation : T;

        /// <summary>The callback builds the instance each time the binding is activated.</summary>
        IBindingWhenInNamedWithOrOnSyntax<T> ToMethod(Func<IContext, T> method);
    }

    public interface IBindingToSyntax<T1, T2, T3> : IBindingSyntax
    {
        IBindingWhenInNamedWithOrOnSyntax<TImplementation> To<TImplementation>()
            where TImplementation : T1, T2, T3;
    }

    public interface IBindingWhenInNamedWithOrOnSyntax<T> : IBindingSyntax
    {
        IBindingWhenInNamedWithOrOnSyntax<T> InSingletonScope();

        /// <summary>The callback supplies the constructor parameter of that name at each activation.</summary>
        IBindingWhenInNamedWithOrOnSyntax<T> WithConstructorArgument(string name, Func<IContext, object> callback);
    }

    public class BindingBuilder<T> : IBindingToSyntax<T>, IBindingWhenInNamedWithOrOnSyntax<T>
    {
        public BindingBuilder(BindingConfiguration configuration, IKernel kernel)
        {
            BindingConfiguration = configuration;
            Kernel = kernel;
        }

        public BindingConfiguration BindingConfiguration { get; }

        public IKernel Kernel { get; }

        public IBindingWhenInNamedWithOrOnSyntax<TImplementation> To<TImplementation>()
            where TImplementation : T
        {
            return BindingBuilder.To<TImplementation>(BindingConfiguration, Kernel);
        }

        public IBindingWhenInNamedWithOrOnSyntax<T> ToMethod(Func<IContext, T> method)
        {
            BindingConfiguration.ProviderCallback = c => method(c);
            return this;
        }

        public IBindingWhenInNamedWithOrOnSyntax<T> InSingletonScope()
        {
            BindingConfiguration.IsSingleton = true;
            return this;
        }

        public IBindingWhenInNamedWithOrOnSyntax<T> WithConstructorArgument(string name, Func<IContext, object> callback)
        {
            BindingConfiguration.Parameters.Add(new ConstructorArgument(name, callback));
            return this;
        }
    }

    public class BindingBuilder<T1, T2, T3> : IBindingToSyntax<T1, T2, T3>
    {
        public BindingBuilder(BindingConfiguration configuration, IKernel kernel)
        {
            BindingConfiguration = configuration;
            Kernel = kernel;
        }

        public BindingConfiguration BindingConfiguration { get; }

        public IKernel Kernel { get; }

        public IBindingWhenInNamedWithOrOnSyntax<TImplementation> To<TImplementation>()
            where TImplementation : T1, T2, T3
        {
            return BindingBuilder.To<TImplementation>(BindingConfiguration, Kernel);
        }
    }

    internal static class BindingBuilder
    {
        public static IBindingWhenInNamedWithOrOnSyntax<TImplementation> To<TImplementation>(BindingConfiguration configuration, IKernel kernel)
        {
            configuration.ProviderCallback = c => StandardProvider.Create(c, typeof(TImplementation));
            return new BindingBuilder<TImplementation>(configuration, kernel);
        }
    }
}
