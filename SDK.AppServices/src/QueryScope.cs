/*
 * Query scope that passes its repository manager and service locator to the base scope, adding
 * nothing.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Linq.Expressions;

namespace SDK.AppServices
{
    public class QueryScope : DomainServiceScope, IQueryScope
    {
        public QueryScope(IRepositoryManager manager, IDomainServiceLocator services) : base(manager, services)
        {
        }
    }
}
