using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace SDK.AppServices
{
    /// <summary>
    /// Class for interaction with multiple repositories inside a single transaction
    /// </summary>
    public class EventScope
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EventScope"/> class.
        /// </summary>
        /// <param name="manager">The repository manager</param>
        public EventScope(IRepositoryManager manager)
        {
            Manager = manager;
        }

        /// <summary>
        /// Gets the manager
        /// </summary>
        public IRepositoryManager Manager { get; private set; }

        /// <summary>
        /// Gets the manager state
        /// </summary>
        public IState State 
        {
            get
            {
                // Reads through to the manager on every call, so a null manager throws here.
                return this.Manager.State;
            }
        }
    }
}
