// Stand-in for Ninject's component container (the Ninject package is not served here): the parts
// that extension modules add to a kernel, looked up by the contract they were added under.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ninject.Components
{
    public interface IComponentContainer
    {
        void Add<TComponent, TImplementation>()
            where TImplementation : TComponent, new();

        T Get<T>();

        IEnumerable<T> GetAll<T>();
    }

    internal class ComponentContainer : IComponentContainer
    {
        private readonly Dictionary<Type, List<object>> _components = new Dictionary<Type, List<object>>();

        public void Add<TComponent, TImplementation>()
            where TImplementation : TComponent, new()
        {
            if (!_components.TryGetValue(typeof(TComponent), out var list))
            {
                _components[typeof(TComponent)] = list = new List<object>();
            }
            list.Add(new TImplementation());
        }

        public T Get<T>()
        {
            var component = GetAll<T>().FirstOrDefault();
            if (component == null)
            {
                throw new InvalidOperationException($"No component of type {typeof(T).Name} has been added to the kernel.");
            }
            return component;
        }

        public IEnumerable<T> GetAll<T>()
        {
            return _components.TryGetValue(typeof(T), out var list) ? list.Cast<T>().ToList() : Enumerable.Empty<T>();
        }
    }
}
