/*
 * Typed domain-service scope for queries that adds nothing to DomainScope, so unlike the command
 * scope it exposes no completion flag.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace SDK.AppServices
{
    public class QueryScope<TDomainService> : DomainScope<TDomainService>, IQueryScope<TDomainService> where TDomainService : class, IDomainService
    {
        public QueryScope(IRepositoryManager manager, TDomainService service)
            : base(manager, service)
        {
            
        }
    }
}
