using System;
using System.Collections.Concurrent;
using System.Reflection;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;

namespace Druid.MVVM.WPF.ViewModel
{
    /// <summary>
    /// The container that view models and services are registered in and resolved from. A type
    /// resolves to one shared instance (created on first use) until it is registered again.
    /// </summary>
    public interface IViewModelLocator
    {
        void Register<T>() where T : class;

        void Register<TInterface, TClass>() where TInterface : class where TClass : class, TInterface;

        /// <summary>Makes T resolve to this instance, replacing any earlier registration of T.</summary>
        void RegisterInstance<T>(T instance) where T : class;

        /// <summary>The instance for T, or null when T is not registered.</summary>
        T Resolve<T>();

        object Resolve(Type type);

        bool IsTypeRegistered(Type type);
    }

    /// <summary>
    /// A locator over MVVM Light's process-wide SimpleIoc container. Creating one registers its types
    /// (RegisterTypes); disposing it empties the container.
    /// </summary>
    public class ViewModelLocator : IViewModelLocator, IDisposable
    {
        private static readonly MethodInfo IsRegisteredMethod = typeof(SimpleIoc).GetMethod(nameof(SimpleIoc.IsRegistered), Type.EmptyTypes);
        private static readonly ConcurrentDictionary<Type, MethodInfo> IsRegisteredByType = new ConcurrentDictionary<Type, MethodInfo>();

        protected bool disposed;

        public ViewModelLocator()
        {
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            RegisterTypes();
        }

        protected SimpleIoc Container => SimpleIoc.Default;

        /// <summary>Registers the locator's own types; subclasses add theirs.</summary>
        public virtual void RegisterTypes()
        {
            RegisterInstance<IViewModelLocator>(this);
        }

        public void Register<T>() where T : class
        {
            if (!Container.IsRegistered<T>())
            {
                Container.Register<T>();
            }
        }

        public void Register<TInterface, TClass>() where TInterface : class where TClass : class, TInterface
        {
            if (Container.IsRegistered<TInterface>())
            {
                Container.Unregister<TInterface>();
            }
            Container.Register<TInterface, TClass>();
        }

        public void RegisterInstance<T>(T instance) where T : class
        {
            if (Container.IsRegistered<T>())
            {
                Container.Unregister<T>();
            }
            Container.Register(() => instance);
        }

        public T Resolve<T>()
        {
            return IsTypeRegistered(typeof(T)) ? (T)Container.GetInstance(typeof(T)) : default(T);
        }

        public object Resolve(Type type)
        {
            return IsTypeRegistered(type) ? Container.GetInstance(type) : null;
        }

        public bool IsTypeRegistered(Type type)
        {
            var isRegistered = IsRegisteredByType.GetOrAdd(type, t => IsRegisteredMethod.MakeGenericMethod(t));
            return (bool)isRegistered.Invoke(Container, null);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    Container.Reset();
                }
                disposed = true;
            }
        }
    }
}
