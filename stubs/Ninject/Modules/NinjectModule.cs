// Stand-in for Ninject's modules (the Ninject package is not served here): a module adds its
// bindings to the kernel that loads it.
using System;
using System.Linq;
using Ninject.Planning.Bindings;
using Ninject.Syntax;

namespace Ninject.Modules
{
    public interface INinjectModule
    {
        void OnLoad(IKernel kernel);
    }

    public abstract class NinjectModule : INinjectModule
    {
        /// <summary>The kernel that is loading (or has loaded) this module.</summary>
        public IKernel Kernel { get; private set; }

        public void OnLoad(IKernel kernel)
        {
            Kernel = kernel;
            Load();
        }

        /// <summary>Adds this module's bindings to <see cref="Kernel"/>.</summary>
        public abstract void Load();

        public IBindingToSyntax<T> Bind<T>()
        {
            return new BindingBuilder<T>(AddBindings(typeof(T)), Kernel);
        }

        /// <summary>Binds three services to one configuration, so a singleton is shared by all three.</summary>
        public IBindingToSyntax<T1, T2, T3> Bind<T1, T2, T3>()
        {
            return new BindingBuilder<T1, T2, T3>(AddBindings(typeof(T1), typeof(T2), typeof(T3)), Kernel);
        }

        private BindingConfiguration AddBindings(params Type[] services)
        {
            var configuration = new BindingConfiguration();
            foreach (var binding in services.Select(s => new Binding(s, configuration)))
            {
                Kernel.AddBinding(binding);
            }
            return configuration;
        }
    }
}
