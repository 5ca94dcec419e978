/*
 * Passes type resolution and its named parameters straight to the shared NinjectAdapter, so
 * failures come out of ResolveRuntime as ServiceNotFoundException.
 */
using System;
using SDK.API.Interfaces;

namespace SDK.API.IoC
{
    public class GenericProxyFactory : IGenericProxy
    {
        private NinjectAdapter _container;

        public GenericProxyFactory(NinjectAdapter container)
        {
            _container = container;
        }

        public object Create(Type t, params INinjectParam[] args)
        {
            return _container.ResolveRuntime(t, args);
        }
    }
}
