/*
 * Registry of domain services: Register adds an instance, Get returns one by service type, and
 * Services enumerates those registered.
 */
using System.Collections.Generic;

namespace SDK.DomainServices.Interfaces
{
    public interface IDomainServiceLocator
    {
        TDomainService                              Get<TDomainService>()   where TDomainService : class, IDomainService;
        void                                        Register(IDomainService domainService);
        IEnumerable<IDomainService>                 Services                { get; }
    }
}
