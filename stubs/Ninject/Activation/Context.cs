// Stand-in for Ninject's activation context and request (the Ninject package is not served here):
// what a binding's callbacks receive while the kernel builds one instance.
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject.Parameters;
using Ninject.Planning.Bindings;

namespace Ninject.Activation
{
    public interface IContext
    {
        IKernel Kernel { get; }

        IRequest Request { get; }

        IBinding Binding { get; }

        /// <summary>The request's parameters first, then the binding's.</summary>
        ICollection<IParameter> Parameters { get; }
    }

    public interface IRequest
    {
        Type Service { get; }

        ICollection<IParameter> Parameters { get; }
    }

    public class Request : IRequest
    {
        public Request(Type service, IEnumerable<IParameter> parameters)
        {
            Service = service;
            Parameters = parameters.ToList();
        }

        public Type Service { get; }

        public ICollection<IParameter> Parameters { get; }
    }

    public class Context : IContext
    {
        public Context(IKernel kernel, IRequest request, IBinding binding)
        {
            Kernel = kernel;
            Request = request;
            Binding = binding;
            Parameters = request.Parameters.Concat(binding.BindingConfiguration.Parameters).ToList();
        }

        public IKernel Kernel { get; }

        public IRequest Request { get; }

        public IBinding Binding { get; }

        public ICollection<IParameter> Parameters { get; }
    }

    /// <summary>The instance being activated; an activation strategy may replace it (e.g. by a proxy).</summary>
    public class InstanceReference
    {
        public object Instance { get; set; }
    }
}
