// Stand-in for Ninject.Extensions.Interception's proxy factory contract (the package is not served
// here); the DynamicProxy extension supplies the implementation.
using System.Collections.Generic;
using Ninject.Activation;

namespace Ninject.Extensions.Interception.ProxyFactory
{
    public interface IProxyFactory
    {
        /// <summary>A proxy for the context's service that passes each call through the interceptors to the target.</summary>
        object Create(IContext context, object target, IList<IInterceptor> interceptors);
    }
}
