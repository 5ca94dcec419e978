// Stand-in for Ninject's bindings (the Ninject package is not served here): a service type and the
// configuration that says how to build it. Services bound together share one configuration.
using System;
using System.Collections.Generic;
using Ninject.Activation;
using Ninject.Parameters;

namespace Ninject.Planning.Bindings
{
    public interface IBinding
    {
        Type Service { get; }

        BindingConfiguration BindingConfiguration { get; }
    }

    public class Binding : IBinding
    {
        public Binding(Type service, BindingConfiguration configuration)
        {
            Service = service;
            BindingConfiguration = configuration;
        }

        public Type Service { get; }

        public BindingConfiguration BindingConfiguration { get; }
    }

    public class BindingConfiguration
    {
        /// <summary>Builds a new instance for the context.</summary>
        public Func<IContext, object> ProviderCallback { get; set; }

        /// <summary>False (the default) builds an instance per resolution.</summary>
        public bool IsSingleton { get; set; }

        public List<IParameter> Parameters { get; } = new List<IParameter>();

        /// <summary>Data that extensions attach to the binding (e.g. its interceptors).</summary>
        public IDictionary<string, object> Metadata { get; } = new Dictionary<string, object>();
    }
}
