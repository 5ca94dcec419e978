/*
 * Supplies repositories, typed by generic argument or by runtime Type, and holds a settable
 * navigation factory and token.
 */
using System;

using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    public interface IRepositoryGenerator
    {
        IRepository<T> GetRepository<T>() where T : class, IDomainEntity;
        IBaseRepository GetRepository(Type entityType);

        INavigationFactory NavigationFactory { get; set; }
        IToken Token { get; set; }
    }

}
