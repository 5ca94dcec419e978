using SDK.AppServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.AppServices
{
    /// <summary>
    /// Base app service manager
    /// </summary>
    public abstract class AppServiceManager
    {
        /// <summary>
        /// Gets the state
        /// </summary>
        /// <value>The state.</value>
        protected IState State { get; private set; }

        /// <summary>
        /// Gets the dto mapper
        /// </summary>
        /// <value>The dto mapper.</value>
        protected IDTOMapper DTOMapper { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AppServiceManager"/> class
        /// </summary>
        /// <param name="dtoMapper">The dto mapper.</param>
        /// <param name="state">The state provider</param>
        protected AppServiceManager(IDTOMapper dtoMapper, IState state)
        {
            // The private setters leave both services fixed after construction; derived managers
            // read them but cannot replace them.
            this.State = state;
            this.DTOMapper = dtoMapper;
        }
    }
}
