/*
 * Scope over a repository manager and domain-service locator that starts incomplete; callers mark
 * it done with Completed and read that through IsComplete.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace SDK.AppServices
{
    public class CommandScope : DomainServiceScope, ICommandScope 
    {
        public void Completed()
        {
            _complete = true;
        }

        public bool IsComplete
        {
            get { return _complete; }
        }

        public CommandScope(IRepositoryManager manager, IDomainServiceLocator services)
            : base(manager, services)
        {
            _complete = false;
        }
        
    }
}
