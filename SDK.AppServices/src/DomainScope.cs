using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace SDK.AppServices
{
    /// <summary>
    /// Class for interaction with multiple repositories inside a single transaction
    /// </summary>
    /// <typeparam name="TDomainService">Domain Service</typeparam>
    public abstract class DomainScope<TDomainService> : EventScope where TDomainService : class, IDomainService
    {
        /// <summary>
        /// Set by derived command scopes; query scopes never touch it.
        /// </summary>
        protected bool _complete;

        public TDomainService Service{ get; private set; }

        /// <summary>
        /// Gets the log created by the domain service
        /// </summary>
        public List<IValidationResult> Log { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DomainScope{TDomainService}"/> class.
        /// </summary>
        /// <param name="manager">The repository manager</param>
        /// <param name="service">The domain service</param>
        protected DomainScope(IRepositoryManager manager, TDomainService service)
            : base(manager)
        {
            // The repository manager is kept by EventScope; this class adds the domain service
            // and its log.
            Service = service;
            Log = new List<IValidationResult>();
        }
    }
}
