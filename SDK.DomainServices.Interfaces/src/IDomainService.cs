/*
 * A disposable domain service given its IState through Initialise and a locator through
 * SetServiceLocator for reaching other services.
 */
using System;

namespace SDK.DomainServices.Interfaces
{
    public interface IDomainService : IDisposable
    {
        IState                        State { get; }
        void                          Initialise(IState state);
        void                          SetServiceLocator(IDomainServiceLocator serviceLocator);
    }
}
