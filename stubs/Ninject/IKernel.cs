// Stand-in for Ninject's IKernel, NinjectSettings and ActivationException (the Ninject package is
// not served here): what the SDK's NinjectAdapter and the element modules call on the kernel.
using System;
using System.Collections.Generic;
using System.Reflection;
using Ninject.Activation;
using Ninject.Components;
using Ninject.Modules;
using Ninject.Parameters;
using Ninject.Planning.Bindings;

namespace Ninject
{
    /// <summary>
    /// A container: modules add bindings to it, and it resolves services from them.
    /// </summary>
    public interface IKernel : IDisposable
    {
        /// <summary>Parts that extensions add (activation strategies, proxy factory).</summary>
        IComponentContainer Components { get; }

        void Load(params INinjectModule[] modules);

        /// <summary>Loads every public, concrete module with a parameterless constructor in the assemblies.</summary>
        void Load(params Assembly[] assemblies);

        void AddBinding(IBinding binding);

        /// <summary>True when the service has a binding or is a concrete class that can bind to itself.</summary>
        bool CanResolve(Type service);

        object Resolve(IRequest request);

        T Get<T>(params IParameter[] parameters);

        object Get(Type service, params IParameter[] parameters);

        IEnumerable<T> GetAll<T>(params IParameter[] parameters);

        IEnumerable<object> GetAll(Type service, params IParameter[] parameters);

        /// <summary>Drops an instance from the kernel's cache and disposes it; false when the kernel does not hold it.</summary>
        bool Release(object instance);
    }

    public class NinjectSettings
    {
        /// <summary>
        /// When true (the default), the kernel loads the modules of every Ninject.Extensions.*.dll
        /// beside the application as it starts.
        /// </summary>
        public bool LoadExtensions { get; set; } = true;
    }

    public class ActivationException : Exception
    {
        public ActivationException(string message)
            : base(message)
        {
        }
    }
}
