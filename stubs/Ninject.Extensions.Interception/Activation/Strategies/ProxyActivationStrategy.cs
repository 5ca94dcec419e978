// Stand-in for Ninject.Extensions.Interception's proxy activation (the package is not served here):
// replaces each new instance of an intercepted binding by a proxy.
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject.Activation;
using Ninject.Activation.Strategies;
using Ninject.Extensions.Interception.Infrastructure.Language;
using Ninject.Extensions.Interception.ProxyFactory;

namespace Ninject.Extensions.Interception.Activation.Strategies
{
    public class ProxyActivationStrategy : IActivationStrategy
    {
        public void Activate(IContext context, InstanceReference reference)
        {
            if (!context.Binding.BindingConfiguration.Metadata.TryGetValue(ExtensionsForIBindingSyntax.InterceptorsKey, out var types))
            {
                return;
            }
            var interceptors = ((List<Type>)types).Select(t => (IInterceptor)context.Kernel.Get(t)).ToList();
            reference.Instance = context.Kernel.Components.Get<IProxyFactory>().Create(context, reference.Instance, interceptors);
        }
    }
}
