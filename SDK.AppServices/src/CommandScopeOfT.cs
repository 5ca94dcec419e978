/*
 * Scope for one typed domain service over a repository manager with a completion flag that the
 * constructor clears, Completed sets and IsComplete reports; nothing in this class clears it
 * again.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace SDK.AppServices
{
    public class CommandScope<TDomainService> : DomainScope<TDomainService>, ICommandScope<TDomainService> where TDomainService : class, IDomainService
    {
        public void Completed()
        {
            _complete = true;
        }

        public bool IsComplete
        {
            get { return _complete; }
        }

        public CommandScope(IRepositoryManager manager, TDomainService service)
            : base(manager, service)
        {
            _complete = false;
        }
        
    }
}
