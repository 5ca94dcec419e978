using System;
using System.Linq;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// Concrete implementation of the <see cref="IDataProvider{TDomainEntity}"/> interface for NHibernate.
    /// </summary>
    /// <typeparam name="TDomainEntity">Type that implements the <see cref="IDomainEntity"/> interface.</typeparam>
    /// <remarks>
    /// <para>
    /// This class handles all the non-read related query operations.
    /// </para>
    /// <para>
    /// Reasons to have a seperate class for all non-read persistence operations:
    /// <list type="bullet">
    /// <item>
    /// <description>
    /// Better testability - for classes that require changing manual data for test purposes, it's better to have a seperate class
    /// so that this can be better control if something might go wrong.
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// Better design.
    /// </description>
    /// </item>
    /// </list>
    /// </para>
    /// </remarks>
    public class NHibernateDataProvider<TDomainEntity> : NHibernateDataProviderReadOnly<TDomainEntity>, INHibernateDataProvider<TDomainEntity> where TDomainEntity : class, IDomainEntity
    {
        #region properties
        /// <summary>
        /// Flag to signify that the autonumber of the entity is being set somewhere else.
        /// </summary>
        private bool ManualAutonumber { get; set; }
        #endregion properties

        /// <summary>
        /// Initializes a new DataProvider instance.
        /// </summary>
        public NHibernateDataProvider(IRepositoryManager repositoryManager)
            : base(repositoryManager)
        {
            // Autonumbers are assigned in Add unless this flag is set; the constructor leaves it
            // off, so every Add computes one.
            ManualAutonumber = false;
        }

        #region methods

        /// <summary>
        /// Inserts an entity into the NHibernate session.
        /// </summary>
        /// <param name="entity">Entity to be inserted.</param>
        /// <returns>Identifier of the new entity.</returns>
        public object Add(TDomainEntity entity)
        {
            RaiseModifiedEvent();
            _repositoryManager.ProfilePush(RepositoryName + "Add()");
            // The number is set before the insert because it is part of the UID that the insert
            // writes.
            if (!ManualAutonumber)
                entity.UID.AutoNumber = NextAutoNumber(entity);

            // Without an active transaction the entity is not inserted, yet the modified event has
            // already been raised and the method still returns as if it succeeded.
            if (Session.Transaction != null && Session.Transaction.IsActive)
                Session.Insert(entity);
            _repositoryManager.ProfilePop();
            // This always returns null; callers cannot read the new identifier from the return
            // value.
            return null;
        }

        /// <summary>
        /// Delete an entity from the NHibernate session.
        /// </summary>
        /// <param name="entity">Entity to be deleted.</param>
        /// <returns>Identifier of the entity.</returns>
        public object Remove(TDomainEntity entity)
        {
            RaiseModifiedEvent();
            _repositoryManager.ProfilePush(RepositoryName + "Remove()");

            // As in Add, the delete only happens inside an active transaction; otherwise the call
            // does nothing after raising the event.
            if (Session.Transaction != null && Session.Transaction.IsActive)
                Session.Delete(entity);
            _repositoryManager.ProfilePop();
            return null;
        }

        /// <summary>
        /// Update an existing entity in the NHibernate session.
        /// </summary>
        /// <param name="entity">Entity to update to.</param>
        /// <returns>Identifier of the entity.</returns>
        public object Update(TDomainEntity entity)
        {
            RaiseModifiedEvent();
            _repositoryManager.ProfilePush(RepositoryName + "Update()");

            // The update only happens inside an active transaction; otherwise nothing is written.
            if (Session.Transaction != null && Session.Transaction.IsActive)
                Session.Update(entity);
            _repositoryManager.ProfilePop();
            return null;
        }
        #endregion methods

        #region getters
        /// <summary>
        /// Creates an NHibernate IQuery to search for a collection of entities.
        /// </summary>
        /// <param name="criteria">The search criteria.</param>
        public IQueryable<TDomainEntity> ConstructDomainFindQuery(LinqSpecs.Specification<TDomainEntity> criteria, IToken token)
        {
            return base.ConstructFindQuery(criteria, token);
        }

        /// <summary>
        /// Creates an NHibernate IQuery to search for a collection of entities and projects them into another entity.
        /// </summary>
        /// <param name="criteria">The search criteria.</param>
        /// <param name="expression">The projection expression.</param>
        public IQueryable<TProjectedEntity> ConstructProjectedFindQuery<TProjectedEntity>(LinqSpecs.Specification<TDomainEntity> criteria, IToken token, System.Linq.Expressions.Expression<Func<TDomainEntity, TProjectedEntity>> expression)
        {
            return base.ConstructFindQuery(criteria, token).Select(expression);
        }

        /// <summary>
        /// Forces the getting the next autonumber that should be set in the UID of the entity.
        /// </summary>
        /// <param name="entity">The entity we're getting the next autonumber for.</param>
        /// <returns>The entities' next autonumber.</returns>
        protected virtual int NextAutoNumber(TDomainEntity entity)
        {
            // This identity type is numbered across the whole table, starting at 0 when it is
            // empty, e.g. stored numbers 0, 1, 4 give 5.
            if (entity.IdentityType == typeof(EmployeeAEInformationGivenIdentifier))
            {
                var existingIDs =
                    Session.Query<TDomainEntity>().Select(x => x.UID).ToList();
                return existingIDs.Count == 0 ? 0 : existingIDs.Select(x => x.AutoNumber).Max() + 1;
            }
            else
            {
                if (entity.HasParent && entity.ParentIdentityType != typeof(CompanyIdentifier))
                {
                    // Children of a parent other than the company are numbered only among rows
                    // that meet the constraint built from this entity, so each parent gets its own
                    // sequence.
                    var constraint = new ConstraintSpecification<TDomainEntity>(entity);
                    var existingIDs =
                        Session.Query<TDomainEntity>().Where(constraint.ToExpression()).Select(x => x.UID).ToList();

                    // A parent's sequence starts at 1, not 0, e.g. no rows give 1, and rows 1 and
                    // 2 give 3.
                    return existingIDs.Count == 0 ? 1 : existingIDs.Select(x => x.AutoNumber).Max() + 1;
                }

                // Entities with no parent, or with the company as parent, share one table-wide
                // sequence that starts at 0.
                var existingIDs2 =
                    Session.Query<TDomainEntity>().Select(x => x.UID).ToList();

                // All UIDs are loaded to find the maximum, so the cost grows with the table; two
                // sessions adding at once can read the same maximum.
                return existingIDs2.Count == 0 ? 0 : existingIDs2.Select(x => x.AutoNumber).Max() + 1;
            }
        }


        #endregion getters

        private void RaiseModifiedEvent()
        {
            _repositoryManager.RaiseModifiedEvent(typeof(TDomainEntity));
        }
    }
}
