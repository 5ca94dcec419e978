/*
 * Coordinates persistence for one unit of work: it owns the per-instance State, the session
 * wrapper, the current transaction and a cache of repositories keyed by entity type. Initialise
 * must run before transactions or data access, because it sets up the context, connection string,
 * enum mapping and session; only the protected constructor supplies a session earlier.
 * Transactions run as Begin, then Commit or Rollback, and a commit becomes a rollback when the
 * logger holds errors. Repositories and the audit wrapper are built with this manager, so they
 * reach the session and state through it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using FluentNHibernate.Cfg;
using LinqSpecs;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Linq;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ISession = NHibernate.ISession;

namespace SDK.Persistence.nHibernate
{
    public class RepositoryManager : IRepositoryManager
    {
        private string _connectionString = string.Empty;
        private ITransactionWrapper _transaction;
        private ISessionWrapper _sessionWrapper;
        private readonly IContext _context;
        private readonly IDisposableDictionary _sessionCache;
        /// <summary>
        /// One repository per entity type; both GetRepository overloads share this map, so they
        /// return the same instance.
        /// </summary>
        private readonly Dictionary<Type, IBaseRepository> _repositories = new Dictionary<Type, IBaseRepository>();
        private readonly IAuditWrapper _auditWrapper;
        private readonly IMappingProvider _mappingProvider;
        private readonly IActionCache _actionCache;

        public RepositoryManager(IContext context, IDisposableDictionary sessionCache, IAudit audit, IMappingProvider mappingProvider, IProfiler profiler)
        {
            // State is created first because the Profiler property reads it and ActionCache is
            // given that profiler below.
            InitialiseState(profiler);
            _context = context;
            _sessionCache = sessionCache;
            // The wrapper needs no session yet, since its settings query waits for first use.
            _auditWrapper = new AuditWrapper(audit, this);
            _mappingProvider = mappingProvider;
            _actionCache = new ActionCache(Profiler, this);
        }

        protected RepositoryManager(IContext context, IDisposableDictionary sessionCache, IAudit audit, IMappingProvider mappingProvider, ISessionWrapper sessionWrapper, IProfiler profiler)
            : this(context, sessionCache, audit, mappingProvider, profiler)
        {
            // Lets a session be supplied directly, for example by a subclass, without going
            // through Initialise.
            _sessionWrapper = sessionWrapper;
        }

        private void InitialiseState(IProfiler profiler)
        {
            State = new State
            {
                TaskParalleliser = new TaskParalleliser(),
                Operation = new Operation(),
                Profiler = profiler,
                UnitOfWork = new UnitOfWork(),
                Logger = new Logger()
            };
        }

        public INavigationFactory NavigationFactory { get; set; }

        public event EventHandler<DatabaseModifiedArgs> DatabaseModifiedEvent;

        public void Initialise(string databasePath, string installPath, IMappingContainerAssembly mapperAssembly)
        {
            // Context must implement ICommonContext; otherwise the as cast yields null and the
            // next call throws.
            var context = Context as ICommonContext;
            context.Initialise(this);
            _connectionString = new ConnectionStringGenerator().Generate(databasePath, installPath);
            // The enum mapping, which subclasses can override through EnumMapping, is set before
            // the session is built.
            BusinessMapping.EnumMapping = EnumMapping();
            _sessionWrapper = SessionWrapper.GetOrCreate(_sessionCache, _connectionString, mapperAssembly);
            _sessionWrapper.Session.RegisterParalleliser(State.TaskParalleliser);
        }

        public IState State { get; private set; }

        public IToken Token
        {
            get { return State.Token; }
            set { State.Token = value; }
        }

        public ISessionWrapper Session
        {
            get { return _sessionWrapper; }
        }

        public IContext Context
        {
            get { return _context; }
        }

        public IAuditWrapper Audit
        {
            get { return _auditWrapper; }
        }

        public IActionCache Cache
        {
            get { return _actionCache; }
        }

        private IProfiler Profiler
        {
            get { return State.Profiler; }
        }

        public void RaiseModifiedEvent(Type basetype)
        {
            // Checked for null so raising with no subscribers does nothing.
            if (DatabaseModifiedEvent != null)
                DatabaseModifiedEvent(this, new DatabaseModifiedArgs {BaseType = basetype});
        }

        public void Dispose()
        {
            // Repositories are disposed but kept in the map, and an active transaction is rolled
            // back, so uncommitted work is discarded.
            Profiler.Dispose();
            foreach (var repository in _repositories.Values)
                repository.Dispose();

            if (_transaction != null)
            {
                if(_transaction.IsActive)
                    _transaction.Rollback();
                _transaction.Dispose();
            }
        }

        public void BeginTransaction()
        {
            // Beginning again while a transaction is active rolls the earlier one back, losing its
            // uncommitted changes.
            if (_transaction != null && _transaction.IsActive)
            {
                _transaction.Rollback();
                _transaction.Dispose();
                _transaction = null;
            }
            _transaction = _sessionWrapper.Session.BeginTransaction();
        }

        public void CommitTransaction()
        {
            if (_transaction == null) return;

            // Any error in the logger turns the commit into a rollback; with no transaction
            // nothing happens.
            if (State.Logger.LogHasErrors())
            {
                RollbackChanges();
                return;
            }

            CommitChanges();
        }

        public void CommitChanges()
        {
            if (_transaction == null) return;
            _transaction.Commit();
            _transaction.Dispose();
            // The field is cleared after commit or rollback, so later calls are no-ops until
            // BeginTransaction runs.
            _transaction = null;
        }

        public void RollbackChanges()
        {
            if (_transaction == null) return;
            _transaction.Rollback();
            _transaction.Dispose();
            _transaction = null;
        }

        public IRepository<T> GetRepository<T>() where T : class, IDomainEntity
        {
            if (!_repositories.ContainsKey(typeof(T)))
                _repositories[typeof(T)] = Build<T>();
            return (IRepository<T>) _repositories[typeof(T)];
        }

        public IBaseRepository GetRepository(Type entityType)
        {
            if (!_repositories.ContainsKey(entityType))
            {
                // Reflection calls the private Build<T> for a runtime type; MakeGenericMethod
                // throws ArgumentException when the type breaks Build's class and IDomainEntity
                // constraints.
                var method = typeof(RepositoryManager).GetMethod("Build", BindingFlags.NonPublic|BindingFlags.Instance);
                method = method.MakeGenericMethod(entityType);
                _repositories[entityType] = (IBaseRepository) method.Invoke(this, null);
            }
            return _repositories[entityType];
        }

        /// <summary>
        /// Sets the flag only on repositories created so far; ones built later keep their own
        /// default.
        /// </summary>
        public void Validation(bool validation)
        {
            foreach (var repository in _repositories)
                repository.Value.Validation = validation;
        }

        public void StartProfile(string additionalDescription = "")
        {
            const int size = 4;
            Profiler.PushAndDeduceName(additionalDescription, size);
        }

        public void ProfilePush(string description)
        {
            Profiler.PushDescription(description, true);
        }

        public void ProfilePop()
        {
            Profiler.Pop();
        }

        public IProfileStackHelper Profile(string value)
        {
            return new ProfileStackHelper(Profiler, value);
        }

        public void ProfileAddSingle(string description)
        {
            Profiler.AddSingleDescription(description);
        }

        public void SetProfileVerbose(bool value)
        {
            Profiler.Verbose = value;
        }

        /// <summary>
        /// Subclasses can override this to supply a different enum mapping; Initialise assigns the
        /// result to BusinessMapping.
        /// </summary>
        protected virtual IEnumMapping EnumMapping()
        {
            return new CustomTypeMappingImplementation();
        }

        /// <summary>
        /// Each repository gets its own data provider for T, and both are bound to this manager.
        /// </summary>
        private IBaseRepository Build<T>() where T : class, IDomainEntity
        {
            return new DomainEntityRepository<T>(this, _mappingProvider, new NHibernateDataProvider<T>(this));
        }
    }
}
