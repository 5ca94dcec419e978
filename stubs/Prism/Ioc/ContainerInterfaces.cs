// Stand-in for Prism (Prism.Ioc; not served here): the container abstraction that modules
// register their types with and the bootstrapper resolves from.
using System;
using System.Collections.Concurrent;

namespace Prism.Ioc
{
    public interface IContainerProvider
    {
        object Resolve(Type type);

        /// <summary>Resolves the registration made under <paramref name="name"/>.</summary>
        object Resolve(Type type, string name);
    }

    public interface IContainerRegistry
    {
        /// <summary>A new <paramref name="to"/> for every resolve of <paramref name="from"/>.</summary>
        IContainerRegistry Register(Type from, Type to);

        /// <summary>Registers <paramref name="to"/> for <paramref name="from"/> under <paramref name="name"/>, replacing an earlier one of that name.</summary>
        IContainerRegistry Register(Type from, Type to, string name);

        IContainerRegistry RegisterSingleton(Type from, Type to);

        IContainerRegistry RegisterInstance(Type type, object instance);

        bool IsRegistered(Type type);
    }

    public interface IContainerExtension : IContainerProvider, IContainerRegistry
    {
        /// <summary>Called once all registrations of the bootstrapper are made.</summary>
        void FinalizeExtension();
    }

    /// <summary>A container extension over a particular container.</summary>
    public interface IContainerExtension<out TContainer> : IContainerExtension
    {
        TContainer Instance { get; }
    }

    public static class IContainerRegistryExtensions
    {
        /// <summary>View types registered for navigation or as dialogs, by name.</summary>
        internal static readonly ConcurrentDictionary<string, Type> NamedViews = new ConcurrentDictionary<string, Type>();

        public static IContainerRegistry Register<TFrom, TTo>(this IContainerRegistry containerRegistry) where TTo : TFrom =>
            containerRegistry.Register(typeof(TFrom), typeof(TTo));

        public static IContainerRegistry RegisterSingleton<TFrom, TTo>(this IContainerRegistry containerRegistry) where TTo : TFrom =>
            containerRegistry.RegisterSingleton(typeof(TFrom), typeof(TTo));

        public static IContainerRegistry RegisterInstance<TInterface>(this IContainerRegistry containerRegistry, TInterface instance) =>
            containerRegistry.RegisterInstance(typeof(TInterface), instance);

        /// <summary>Makes <typeparamref name="TView"/> a target of region navigation, by its type name unless <paramref name="name"/> is given.</summary>
        public static void RegisterForNavigation<TView>(this IContainerRegistry containerRegistry, string name = null) =>
            RegisterNamedView(containerRegistry, typeof(TView), name);

        /// <summary>Makes <typeparamref name="TView"/> showable through the dialog service, by its type name unless <paramref name="name"/> is given.</summary>
        public static void RegisterDialog<TView>(this IContainerRegistry containerRegistry, string name = null) =>
            RegisterNamedView(containerRegistry, typeof(TView), name);

        /// <summary>As <see cref="RegisterDialog{TView}"/>, with <typeparamref name="TViewModel"/> as the view's view model in place of the naming rule's.</summary>
        public static void RegisterDialog<TView, TViewModel>(this IContainerRegistry containerRegistry, string name = null)
        {
            Prism.Mvvm.ViewModelConvention.ViewModels[typeof(TView)] = typeof(TViewModel);
            RegisterNamedView(containerRegistry, typeof(TView), name);
        }

        private static void RegisterNamedView(IContainerRegistry containerRegistry, Type viewType, string name)
        {
            name = string.IsNullOrEmpty(name) ? viewType.Name : name;
            containerRegistry.Register(typeof(object), viewType, name);
            NamedViews[name] = viewType;
        }
    }

    public static class IContainerProviderExtensions
    {
        public static T Resolve<T>(this IContainerProvider provider) => (T)provider.Resolve(typeof(T));
    }
}
