using System;
using System.Collections.ObjectModel;
using System.Linq;

using LinqSpecs;

using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Only read access is given; class and IDomainEntity are required so that null can mean "not
    /// found".
    /// </summary>
    public interface IDataProviderReadOnly<TDomainEntity>
        where TDomainEntity : class, IDomainEntity
    {
        /// <summary>
        /// The entity type that this provider serves.
        /// </summary>
        Type ElementType { get; }

        /// <summary>
        /// Read all elements from the data back-end.
        /// </summary>
        /// <returns>
        /// An IQueryable list of entities. This is a deferred execution call, so the elements
        /// are only materialized when they are actually enumerated.
        /// </returns>
        IQueryable<TDomainEntity> Read();

        /// <summary>
        ///   Find the first entity with a key that matches the given id.
        /// </summary>
        /// <param name = "key">
        ///   the identifier of the domain object.
        /// </param>
        TDomainEntity Find(IIdentifier key);

        /// <summary>
        ///   Find all entities that meets the given criteria.
        /// </summary>
        /// <param name = "criteria">
        ///   The selection criteria.
        /// </param>
        Collection<TDomainEntity> FindAll(Specification<TDomainEntity> criteria);

        /// <summary>
        ///   Finds one entity that meets the given criteria.
        /// </summary>
        /// <param name = "criteria">
        ///   The criteria.
        /// </param>
        TDomainEntity FindOne(Specification<TDomainEntity> criteria);

        /// <summary>
        /// Finds the by key.
        /// </summary>
        /// <param name="key">The key.</param>
        TDomainEntity FindByKey(IIdentifier key);

    }

    /// <summary>
    /// Each write returns object rather than the entity; Add exposes the new identifier through
    /// UID.
    /// </summary>
    public interface IDataProvider<T> : IDataProviderReadOnly<T> where T : class, IDomainEntity
    {
        /// <summary> Persist a new entity in the associated back-end. Its unique identifier can be accessed using the property UID.</summary>
        /// <param name="entity">A new to be persisted.</param>
        object Add(T entity);

        /// <summary> Remove an existing entity from the associated back-end.</summary>
        /// <param name="entity">An existing entity to be deleted.</param>
        object Remove(T entity);

        /// <summary> Update an existing entity to the associated back-end. The entity unique identifier can be accessed using the property UID.</summary>
        /// <param name="entity">An existing entity to be updated.</param>
        object Update(T entity);
    }
}
