using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace SDK.AppServices
{
    /// <summary>
    /// Class for interaction with multiple repositories inside a single transaction
    /// </summary>
    public abstract class DomainServiceScope : EventScope
    {
        /// <summary>
        /// Written only by derived scopes such as CommandScope.
        /// </summary>
        protected bool _complete;

        public IDomainServiceLocator Services{ get; private set; }

        /// <summary>
        /// Gets the log created by the domain service
        /// </summary>
        public List<IValidationResult> Log { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DomainServiceScope"/> class.
        /// </summary>
        /// <param name="manager">The repository manager</param>
        /// <param name="services">The domain services</param>
        protected DomainServiceScope(IRepositoryManager manager, IDomainServiceLocator services)
            : base(manager)
        {
            Services = services;
            Log = new List<IValidationResult>();
        }
    }
}
