/*
 * Extends the general read and write data provider contracts for one domain entity type with three
 * queries, each driven by a LinqSpecs specification and a token: a row count, a query over domain
 * entities, and a query whose rows are built by a caller-given expression.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using LinqSpecs;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    public interface INHibernateDataProvider<TDomainEntity> : IDataProvider<TDomainEntity>, IDataProviderReadOnly<TDomainEntity> where TDomainEntity : class, IDomainEntity
    {
        int Count(Specification<TDomainEntity> criteria, IToken token);
        /// <summary>
        /// Each result row is produced by the given expression from a domain entity that matches
        /// the criteria.
        /// </summary>
        IQueryable<TProjectedEntity> ConstructProjectedFindQuery<TProjectedEntity>(Specification<TDomainEntity> criteria, IToken token, Expression<Func<TDomainEntity, TProjectedEntity>> expression);
        IQueryable<TDomainEntity> ConstructDomainFindQuery(Specification<TDomainEntity> criteria, IToken token);
        void Dispose();
    }
}
