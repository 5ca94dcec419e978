/*
 * Base for mappings between a domain entity and a projected entity: subclasses supply the query
 * projection and the write-back step, and can use Initialise to get a non-null object to fill.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class BaseProjectionMapping<TDomainEntity, TProjectedEntity> : IProjectionMapping<TDomainEntity, TProjectedEntity>
       where TDomainEntity : class, IDomainEntity
       where TProjectedEntity : class, IProjectedEntity
    {
        public virtual Type NavigationType => null;

        public abstract Expression<Func<TDomainEntity, TProjectedEntity>> ToProjection(IState state);
        public abstract void FromProjection(TProjectedEntity projectedEntity, ref TDomainEntity domainEntity);

        /// <summary>
        /// Returns value unchanged, or a new T when value is null, so Initialise&lt;T&gt;(null)
        /// gives a fresh default instance.
        /// </summary>
        protected static T Initialise<T>(T value) where T : class, new()
        {
            var result = value;
            if (value == null)
            {
                result = new T();
            }
            return result;
        }
    }
}
