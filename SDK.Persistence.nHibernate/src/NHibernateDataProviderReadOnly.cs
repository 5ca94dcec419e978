using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// Concrete implementation of the <see cref="IDataProviderReadOnly{TDomainEntity}"/> interface for NHibernate.
    /// </summary>
    /// <typeparam name="TDomainEntity">Type that implements the <see cref="IDomainEntity"/> interface.</typeparam>
    public class NHibernateDataProviderReadOnly<TDomainEntity> : IDataProviderReadOnly<TDomainEntity>, IDisposable
        where TDomainEntity : class, IDomainEntity
    {
        #region members
        /// <summary>
        /// NHibernate in session.
        /// </summary>
        protected IThreadedSession Session
        {
            get
            {
                // The session is read from the manager on each access, so the provider always uses
                // the manager's current session.
                return _repositoryManager.Session.Session;
            }
        }

        /// <summary>
        /// The manager matching this provider.
        /// </summary>
        protected IRepositoryManager _repositoryManager;
        #endregion members

        /// <summary>
        /// Initializes a new DataProvider instance.
        /// </summary>
        public NHibernateDataProviderReadOnly(IRepositoryManager repositoryManager)
        {
            _repositoryManager = repositoryManager;
        }

        #region getters

        /// <summary>
        /// Returns the element type.
        /// </summary>
        public Type ElementType
        {
            get { return typeof(TDomainEntity); }
        }

        /// <summary>
        /// Find the entity that matches the specified identifer in the database.
        /// </summary>
        /// <param name="key">Unique type id.</param>
        /// <returns>Entity that matches the specified identifier.</returns>
        public TDomainEntity Find(IIdentifier key)
        {
            _repositoryManager.ProfilePush(RepositoryName + "Find(" + key.ProjectionType + ") ");
            // Get looks the entity up by identifier; a row that does not exist gives null.
            var obj = Session.Get<TDomainEntity>(key);
            _repositoryManager.ProfilePop();
            return obj;
        }

        /// <summary>
        /// Retrieves a collection of entities from the database that matches the given specification.
        /// </summary>
        /// <param name="criteria">The `specification` object with the criteria for the search.</param>
        /// <returns>A collection of entities that matches the given specification.</returns>
        public Collection<TDomainEntity> FindAll(LinqSpecs.Specification<TDomainEntity> criteria)
        {
            _repositoryManager.ProfilePush(RepositoryName + "FindAll(" + ((object)criteria).GetType().Name + ") ");

            // The query runs here, and all matches are copied into a list before profiling stops.
            Collection<TDomainEntity> returnedCollection = new Collection<TDomainEntity>(
                new List<TDomainEntity>(
                    Session.Query<TDomainEntity>()
                    .Where(criteria.ToExpression())));

            _repositoryManager.ProfilePop();
            return returnedCollection;
        }

        public IQueryable<TDomainEntity> Read()
        {
            return Session.Query<TDomainEntity>();
        }

        /// <summary>
        /// Finds a single entity from the database given the specification.
        /// </summary>
        /// <param name="criteria">The `specification` object with the criteria for the search.</param>
        /// <returns>The the entity that matches the given specification.</returns>
        public TDomainEntity FindOne(LinqSpecs.Specification<TDomainEntity> criteria)
        {
            _repositoryManager.ProfilePush(RepositoryName + string.Format("FindOne<{0}>()", ((object)criteria).GetType().Name));

            // SingleOrDefault returns null when nothing matches and throws when more than one row
            // matches.
            TDomainEntity singleEntity =
                Session.Query<TDomainEntity>()
                .Where(criteria.ToExpression())
                .SingleOrDefault();
            _repositoryManager.ProfilePop();
            return singleEntity;
        }

        /// <summary>
        /// Finds a single entity from the database given the specification.
        /// </summary>
        /// <param name="key">Unique type id.</param>
        /// <returns>The the entity that matches the given specification.</returns>
        public TDomainEntity FindByKey(IIdentifier key)
        {
            _repositoryManager.ProfilePush(RepositoryName + string.Format("FindByKey<{0}>()", ((object)key).GetType().Name));
            // Use the specification pattern here

            var spec = new IDSpecification<TDomainEntity>(key);
            // FindOne throws when the key specification matches more than one row.
            var returningEntity = FindOne(spec);
            _repositoryManager.ProfilePop();
            return returningEntity;
        }

        /// <summary>
        /// Creates an NHibernate IQuery to search for a collection of entities.
        /// </summary>
        /// <param name="criteria">The search criteria.</param>
        public IQueryable<TDomainEntity> ConstructFindQuery(LinqSpecs.Specification<TDomainEntity> criteria, IToken token)
        {
            var query =  Read();

            // Check if we need to apply a security filter
            if (token == null || !token.Suspended)            // Can suspend all token security
            {
                // The filter is only added for entity types that implement
                // IDomainEntityAccessLevel, matched by interface name.
                if (typeof(TDomainEntity).GetInterface("IDomainEntityAccessLevel") != null)
                {
                    // The filter limits rows to the token's pay period and access level; both are
                    // built from the same token.
                    var securityFilter = new EmployeePaymentPeriodAndAccessLevelSpecifications<TDomainEntity>()
                        .WithPayPeriod(token)
                        .WithAccessLevel(token)
                        .ToExpression();
                    query = query.Where(securityFilter).Select(x => x);
                }
            }
            
            // A null criteria returns every row the security filter allows.
            if (criteria != null)
                query = query.Where(criteria.ToExpression()).AsQueryable<TDomainEntity>();
            return query;
        }

        /// <summary>
        /// Counts all entities that matches specified criteria or all entity.
        /// </summary>
        public int Count(LinqSpecs.Specification<TDomainEntity> criteria, IToken token)
        {
            // Because of IQueryable we need to project the result so we can ask for a Count
            _repositoryManager.ProfilePush(RepositoryName + "Count<>()");

            var query = ConstructFindQuery(criteria, token);
            // The UIDs are loaded into memory and counted there, so large result sets are loaded
            // in full.
            var all = query.Select(e => e.UID).ToList<IIdentifier>().Count;
            _repositoryManager.ProfilePop();
            return all;
        }
        #endregion getters

        #region disposables
        /// <summary>
        /// Releases the unmanaged resources allocated by this object and optionally releases the managed resources.
        /// </summary>
        public void Dispose()
        {
            // After Dispose the manager is null, so further calls through Session or the profiler
            // throw.
            _repositoryManager = null;
        }
        #endregion disposables

        protected string RepositoryName
        {
            // A prefix for profiler labels, e.g. "AbsenceEntity().".
            get { return typeof(TDomainEntity).Name + "()."; }
        }
    }
}
