using System;

namespace SDK.DomainServices.Interfaces
{

    /// <summary>
    /// Base interface for an SDK database repository. An implementation of this interface
    /// may support the following operations:
    /// <list type="bullet">
    ///     <item>
    ///         Add
    ///     </item>
    ///     <item>
    ///         Remove
    ///     </item>
    ///     <item>
    ///         Update
    ///     </item>
    /// </list>
    /// Clients should support all 3 operations so as not to require concrete type knowledge. This
    /// abstraction means any graph of entities can be handled without client intervention.
    /// </summary>
    public interface IBaseRepository : IDisposable
    {
        /// <summary>
        /// Turns entity validation on or off for this repository's operations.
        /// </summary>
        bool Validation { get; set; }

        /// <summary>
        /// Add a new <see cref="IProjectedEntity"/> to the underlying database. This entity
        /// must be a 'new' entity since it will be Inserted into the database.
        /// <para>
        /// If the entity has its IsProxy flag set 'true' then it must have been received
        /// (GET) from this repository and therefore risks overwriting existing database
        /// entries.
        /// </para>
        /// </summary>
        object Add<TProjectedEntity>(TProjectedEntity projection) where TProjectedEntity : IProjectedEntity;

        /// <summary>
        /// Remove an existing <see cref="IProjectedEntity"/> from the underlying database.
        /// This entity must have had its IsProxy flag set 'true' which means it was pulled
        /// from the database;
        /// <para>
        /// If the entity has its IsProxy flag set 'false' then it will be ignored as an
        /// erroneous call to Remove.
        /// </para>
        /// </summary>
        void Remove<TProjectedEntity>(TProjectedEntity projection) where TProjectedEntity : IProjectedEntity;

        /// <summary>
        /// Update an existing <see cref="IProjectedEntity"/> from the underlying database.
        /// This entity must have had its IsProxy flag set 'true' which means it was pulled
        /// from the database;
        /// <para>
        /// If the entity has its IsProxy flag set 'false' then it will be ignored as an
        /// erroneous call to Update.
        /// </para>
        /// </summary>
        void Update<TProjectedEntity>(TProjectedEntity projection) where TProjectedEntity : IProjectedEntity;
    }
}
