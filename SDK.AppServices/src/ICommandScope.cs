/*
 * Declares what a command callback receives: a repository manager, a validation log, shared state,
 * and either a service locator or one typed domain service, plus a Completed signal.
 */
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;

namespace SDK.AppServices
{
    public interface ICommandScope
    {
        IRepositoryManager Manager { get; }
        List<IValidationResult> Log { get; }
        IState State { get; }
        IDomainServiceLocator Services { get; }

        void Completed();
    }

    public interface ICommandScope<TDomainService> where TDomainService : class, IDomainService
    {
        IRepositoryManager Manager { get; }
        TDomainService Service { get; }
        List<IValidationResult> Log { get; }
        IState State { get; }
        void Completed();
    }
}
