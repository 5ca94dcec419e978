// Stand-in for Ninject.Extensions.Interception.DynamicProxy's proxy factory (the package is not
// served here): Castle DynamicProxy interface proxies around the target, with Ninject interceptors.
using System.Collections.Generic;
using System.Linq;
using Castle.DynamicProxy;
using Ninject.Activation;

namespace Ninject.Extensions.Interception.ProxyFactory
{
    public class DynamicProxyFactory : IProxyFactory
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();

        /// <summary>
        /// The proxy serves the requested interface and every other public interface of the
        /// target, so one proxied singleton can stand for each service bound to it.
        /// </summary>
        public object Create(IContext context, object target, IList<IInterceptor> interceptors)
        {
            var service = context.Request.Service;
            var additional = target.GetType().GetInterfaces().Where(i => i != service && i.IsVisible).ToArray();
            return Generator.CreateInterfaceProxyWithTarget(service, additional, target,
                interceptors.Select(i => (Castle.DynamicProxy.IInterceptor)new DynamicProxyInterceptor(i)).ToArray());
        }

        private class DynamicProxyInterceptor : Castle.DynamicProxy.IInterceptor
        {
            private readonly IInterceptor _interceptor;

            public DynamicProxyInterceptor(IInterceptor interceptor)
            {
                _interceptor = interceptor;
            }

            public void Intercept(Castle.DynamicProxy.IInvocation invocation)
            {
                _interceptor.Intercept(new DynamicProxyInvocation(invocation));
            }
        }

        private class DynamicProxyInvocation : IInvocation
        {
            private readonly Castle.DynamicProxy.IInvocation _invocation;

            public DynamicProxyInvocation(Castle.DynamicProxy.IInvocation invocation)
            {
                _invocation = invocation;
            }

            public void Proceed()
            {
                _invocation.Proceed();
            }

            public object ReturnValue
            {
                get { return _invocation.ReturnValue; }
                set { _invocation.ReturnValue = value; }
            }
        }
    }
}
