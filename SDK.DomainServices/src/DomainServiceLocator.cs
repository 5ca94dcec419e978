using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// Holds registered domain services and hands them out by type, each refreshed with the current
    /// State on retrieval.
    /// </summary>
    public class DomainServiceLocator : IDisposable, IDomainServiceLocator
    {
        private readonly List<IDomainService> _domainServices = new List<IDomainService>();

        /// <summary>
        /// The associated manager.
        /// </summary>
        public IRepositoryManager Manager { get; private set; }

        /// <summary>
        /// The associated Context
        /// </summary>
        public ICommonContext Context
        {
            get
            {
                // Yields null when the manager's context is not an ICommonContext; throws if
                // Initialise has not set Manager.
                return Manager.Context as ICommonContext;
            }
        }

        /// <summary>
        /// The state of the user interaction.
        /// </summary>
        public IState State { get; set; }

        /// <summary>
        /// Initialise service layer with a Repository Manager
        /// </summary>
        /// <param name="manager">The RepositoryManager to use</param>
        /// <param name="state">The state of the user interaction</param>
        public void Initialise(IRepositoryManager manager, IState state)
        {
            // Can be called again to swap state and manager; services pick up the new State the
            // next time Get returns them.
            State = state;
            Manager = manager;
        }

        /// <summary>
        /// Register a DomainService with this ServiceLocator.
        /// </summary>
        /// <param name="domainService">The Service to register.</param>
        public void Register(IDomainService domainService)
        {
            // Duplicates are not checked; registering the same service twice keeps both entries
            // and disposes it twice.
            _domainServices.Add(domainService);
            // Gives the service a back reference so it can fetch sibling services through this
            // locator.
            domainService.SetServiceLocator(this);
        }

        /// <summary>
        /// Get a service from the ServiceLocator
        /// Before it is returned it is initialised with the current State
        /// </summary>
        /// <typeparam name="TDomainService">The DomainService type.</typeparam>
        /// <returns>The required Service</returns>
        public virtual TDomainService Get<TDomainService>() where TDomainService : class, IDomainService
        {
            // First match in registration order wins, so with two services assignable to
            // TDomainService the earlier registered one is always returned.
            foreach (var service in _domainServices)
            {
                if (service is TDomainService)
                {
                    // Re-initialised on every Get, so state changes since the last call are
                    // applied before the caller uses it.
                    service.Initialise(State);
                    return (TDomainService)service;
                }
            }
            // An unregistered type returns null rather than throwing; callers must check.
            return null;
        }

        /// <summary>
        /// Get all registered services.
        /// </summary>
        public IEnumerable<IDomainService> Services
        {
            get
            {
                // Iterator over the live list; registering or disposing while enumerating throws
                // InvalidOperationException.
                foreach (var service in _domainServices)
                {
                    yield return service;
                }
            }
        }

        /// <summary>
        /// Dispose of DomainServiceLocator.
        /// </summary>
        public void Dispose()
        {
            foreach (var service in _domainServices)
            {
                // Null entries can exist because Register does not reject them.
                if (service != null)
                {
                    service.Dispose();
                }
            }
            // Emptied after disposal so a later Get returns null instead of a disposed service.
            _domainServices.Clear();
        }

    }
}
