/*
 * Creates app-service instances through the container and supplies four named constructor
 * arguments: the session token, the external service provider, the authorisation provider and the
 * factory itself. Session creates one of these factories on the first request for each service
 * type.
 */
using System;
using SDK.API.Interfaces;
using SDK.ExternalServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.API.IoC
{
    public class AppServiceProxyFactory : GenericProxyFactory, IAppServiceProxy
    {
        public AppServiceProxyFactory(NinjectAdapter container)
            : base(container)
        {
        }

        public T Create<T>(IToken token, IExternalServiceProvider serviceProvider, IAuthorisation authorisation)
            where T : class
        {
            // The names must match the constructor parameter names of the bound implementation.
            // All four are inherited, so services built as dependencies get the same token and
            // providers.
            var tokenParam = new NinjectCustomParameter("token", c => { return token; }, true);
            var serviceProviderParam = new NinjectCustomParameter("serviceProvider", c => { return serviceProvider; }, true);
            var authorisationParam = new NinjectCustomParameter("authorisationProvider", c => { return authorisation; }, true);
            // A constructor that asks for "proxy" receives this factory, and through it the same
            // container.
            var proxyParam = new NinjectCustomParameter("proxy", c => { return this; }, true);
            return (T)Create(typeof(T), tokenParam, serviceProviderParam, authorisationParam, proxyParam);
        }

        public object Create(Type t, IToken token, IExternalServiceProvider serviceProvider, IAuthorisation authorisation)
        {
            // Mirrors the generic overload without the cast; the four names must stay identical in
            // both.
            var tokenParam = new NinjectCustomParameter("token", c => { return token; }, true);
            var serviceProviderParam = new NinjectCustomParameter("serviceProvider", c => { return serviceProvider; }, true);
            var authorisationParam = new NinjectCustomParameter("authorisationProvider", c => { return authorisation; }, true);
            var proxyParam = new NinjectCustomParameter("proxy", c => { return this; }, true);
            return Create(t, tokenParam, serviceProviderParam, authorisationParam, proxyParam);
        }
    }
}
