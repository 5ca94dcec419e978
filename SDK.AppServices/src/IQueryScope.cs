/*
 * Declares what a query callback receives: a repository manager, a validation log and state, with
 * either a service locator or one typed domain service. Unlike the command scopes, there is no
 * Completed.
 */
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;

namespace SDK.AppServices
{
    public interface IQueryScope
    {
        IDomainServiceLocator Services { get;}
        List<IValidationResult> Log { get; }
        IRepositoryManager Manager { get; }
        IState State { get; }
    }

    public interface IQueryScope<TDomainService> where TDomainService : class, IDomainService
    {
        IRepositoryManager Manager { get; }
        TDomainService Service { get; }
        List<IValidationResult> Log { get; }
        IState State { get; }
    }
}
