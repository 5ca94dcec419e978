// Stand-in for Prism.DryIoc (not served here): Prism's container abstraction over the DryIoc
// stand-in, and the bootstrapper that uses it.
using System;
using DryIoc;
using Prism.Ioc;

namespace Prism.DryIoc
{
    public class DryIocContainerExtension : IContainerExtension<IContainer>
    {
        /// <summary>
        /// The rules Prism applications rely on: unregistered views and view models are built
        /// on demand, the constructor with the most resolvable parameters is used, and a later
        /// registration of a service overrides an earlier one.
        /// </summary>
        public static Rules DefaultRules => Rules.Default
            .WithConcreteTypeDynamicRegistrations()
            .With(FactoryMethod.ConstructorWithResolvableArguments)
            .WithTrackingDisposableTransients()
            .WithFactorySelector(Rules.SelectLastRegisteredFactory());

        public DryIocContainerExtension() : this(new Container(DefaultRules))
        {
        }

        public DryIocContainerExtension(IContainer container)
        {
            Instance = container ?? throw new ArgumentNullException(nameof(container));
            Instance.RegisterInstance<IContainerExtension>(this);
            Instance.RegisterInstance<IContainerProvider>(this);
            Instance.RegisterInstance<IContainerRegistry>(this);
        }

        public IContainer Instance { get; }

        public void FinalizeExtension()
        {
        }

        public object Resolve(Type type) => Instance.Resolve(type);

        public object Resolve(Type type, string name) => Instance.Resolve(type, name, IfUnresolved.Throw);

        public IContainerRegistry Register(Type from, Type to)
        {
            Instance.Register(from, to);
            return this;
        }

        public IContainerRegistry Register(Type from, Type to, string name)
        {
            Instance.Register(from, to, ifAlreadyRegistered: IfAlreadyRegistered.Replace, serviceKey: name);
            return this;
        }

        public IContainerRegistry RegisterSingleton(Type from, Type to)
        {
            Instance.Register(from, to, Reuse.Singleton);
            return this;
        }

        public IContainerRegistry RegisterInstance(Type type, object instance)
        {
            Instance.RegisterInstance(type, instance);
            return this;
        }

        public bool IsRegistered(Type type) => Instance.IsRegistered(type);
    }

    public static class PrismIocExtensions
    {
        /// <summary>The DryIoc container behind a Prism container registry.</summary>
        public static IContainer GetContainer(this IContainerRegistry containerRegistry) =>
            ((IContainerExtension<IContainer>)containerRegistry).Instance;

        /// <summary>The DryIoc container behind a Prism container provider.</summary>
        public static IContainer GetContainer(this IContainerProvider containerProvider) =>
            ((IContainerExtension<IContainer>)containerProvider).Instance;
    }

    /// <summary>A Prism bootstrapper whose container is the DryIoc stand-in.</summary>
    public abstract class PrismBootstrapper : PrismBootstrapperBase
    {
        protected override IContainerExtension CreateContainerExtension() => new DryIocContainerExtension();
    }
}
