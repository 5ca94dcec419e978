/*
 * Maps between a domain entity and its database projection: ToProjection returns an expression
 * tree built for a given IState, while FromProjection writes back into a domain entity passed by
 * ref.
 */
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Interfaces
{
    public interface IProjectionMapping<TDomainEntity, TProjectedEntity>
        where TDomainEntity : IDomainEntity
        where TProjectedEntity : IProjectedEntity
    {
        Expression<Func<TDomainEntity, TProjectedEntity>> ToProjection(IState state);

        void FromProjection(TProjectedEntity projectedEntity, ref TDomainEntity domainEntity);

        Type NavigationType { get; }
    }
}
