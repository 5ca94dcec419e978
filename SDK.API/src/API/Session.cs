/*
 * Holds one SDK session's container and its services. A new NinjectAdapter loads the element
 * assemblies, and the service provider, session cache, authorisation and authentication objects
 * are each resolved on first use and then reused. Get and Get<T> share one dictionary keyed by the
 * requested type, so each type is built once through an AppServiceProxyFactory, started, and
 * returned again on later calls. Dispose tears down the session cache, then the services, then the
 * container.
 */
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;
using SDK.AppServices;
using SDK.ExternalServices.Interfaces;
using SDK.API.IoC;
using SDK.CrossCutting;

namespace SDK.API
{
    internal class Session : IDisposable
    {
        private readonly Dictionary<Type,IAppService> _activeServices;
        private readonly NinjectAdapter _container;
        private IExternalServiceProvider _serviceProvider;
        private IAuthorisation _authorisationProvider;
        private IAuthentication _authentication;
        private IDisposableDictionary _sessionCache;

        internal Session()
        {
            _container = new NinjectAdapter();
            _activeServices = new Dictionary<Type, IAppService>();
        }

        /// <summary>
        /// Resolved on the first read; later reads return the same object for the life of the
        /// session.
        /// </summary>
        internal IExternalServiceProvider ServiceProvider => _serviceProvider ?? (_serviceProvider = _container.Resolve<IExternalServiceProvider>());

	    internal IDisposableDictionary SessionCache => _sessionCache ?? (_sessionCache = _container.Resolve<IDisposableDictionary>());
	    internal IAuthorisation AuthorisationProvider => _authorisationProvider ?? (_authorisationProvider = _container.Resolve<IAuthorisation>());
	    internal IAuthentication Authentication => _authentication ?? (_authentication = _container.Resolve<IAuthentication>());

	    internal List<Type> Domains()
	    {
	        return _container.AppServices();
	    }

	    internal IAppService Get(Type t, IToken token)
        {
            // The token and providers are used only when the service is first built; a later call
            // with another token returns the instance bound to the first token.
            if (!_activeServices.ContainsKey(t))
            {
                var fact = new AppServiceProxyFactory(_container);
                var service = (IAppService)fact.Create(t, token, ServiceProvider, AuthorisationProvider);
                // Startup runs once per instance, before the instance is stored and returned.
                InitialiseService(service);
                _activeServices[t] = service;
            }
            return _activeServices[t];
        }

        internal T Get<T>(IToken token)
            where T : class, IAppService
        {
            // Uses the same dictionary as Get(Type), so Get<X>() and Get(typeof(X)) return the
            // same instance.
            if (!_activeServices.ContainsKey(typeof(T)))
            {
                var fact = new AppServiceProxyFactory(_container);
                var service = (IAppService)fact.Create<T>(token, ServiceProvider, AuthorisationProvider);
                InitialiseService(service);
                _activeServices[typeof(T)] = service;
            }
            return (T)_activeServices[typeof(T)];
        }
        
        private void InitialiseService(IAppService service)
        {
            service?.Startup();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // If nothing used SessionCache yet, reading it here resolves one from the
                // container.
                foreach (var d in SessionCache.Values)
                {
                    d.Dispose();
                }
                SessionCache.Clear();
                _container.Release(SessionCache);
                if (_activeServices != null)
                {
                    foreach (var service in _activeServices.Values)
                    {
                        service.Dispose();
                        // Each service is disposed before the kernel releases it.
                        _container.Release(service);
                    }
                    _activeServices.Clear();
                }
                // The container is disposed last because the Release calls above need a live
                // kernel.
                _container.Dispose();
            }
        }
    }
}
