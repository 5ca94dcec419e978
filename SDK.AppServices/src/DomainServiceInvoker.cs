/*
 * Runs caller-supplied delegates against domain services inside scopes, with one shared lock
 * serialising the Query, Command and ThreadSafe calls. Each call resolves its services, then
 * prepares the state: it flushes the cache, clears the logger, initialises the unit of work, hands
 * repository state to every service, and opens a transaction for commands. It then runs the
 * delegate and logs any exception instead of rethrowing it. Next it copies the logged validation
 * results into the caller's collection, and finally it commits or rolls back. A flag keeps nested
 * calls made on the same thread from preparing or finishing a second time.
 */
using System;

using SDK.API.Interfaces;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ValidationResultType = SDK.DomainServices.Interfaces.ValidationResultType;

namespace SDK.AppServices
{
    public class DomainServiceInvoker : IDomainServiceInvoker
    {
        /// <summary>
        /// This section number is passed with every profiler push made by BeginOperation.
        /// </summary>
        private const int ProfilerSection = 4;

        /// <summary>
        /// Set by the outermost operation and cleared when it completes. While it is set,
        /// BeginOperation returns false, and CompleteOperation does nothing for the nested call.
        /// </summary>
        private bool _currentlyExecuting;

        private readonly ValidationConverter _validationConverter;
        private readonly DomainServiceLocator _serviceLocator;
        /// <summary>
        /// Supplies the Logger that collects validation results and the Profiler used around each
        /// operation.
        /// </summary>
        private readonly IState _state;

        /// <summary>
        /// Token that when supplied provides rich information that can be used
        /// </summary>
        protected IToken Token { get; set; }

        /// <summary>
        /// Provides TOKEN driven authorisation capabilities that can be used
        /// when granting access to services or service methods
        /// </summary>
        protected IAuthorisation AuthorisationProvider { get; private set; }


        public IDomainServiceLocator DomainServiceLocator => _serviceLocator;

        /// <summary>
        /// Guards Query, Command and ThreadSafe. Events does not take it.
        /// </summary>
        private readonly Object _lockObject = new Object();

        #region Constructors

        internal DomainServiceInvoker(
            DomainServiceLocator domainServiceLocator,
            IState state)
        {
            _validationConverter = new ValidationConverter();
            _serviceLocator = domainServiceLocator;
            _state = state;
        }

        #endregion

        #region IDomainServiceInvoker

        /// <summary>
        /// The service is resolved before the lock is taken. The scope receives the repository
        /// manager together with that service.
        /// </summary>
        public void Query<TDomainService>(IValidationCollection appServiceLog, Action<IQueryScope<TDomainService>> scope) where TDomainService : class, IDomainService
        {
            TDomainService service = DomainServiceLocator.Get<TDomainService>();

            // Monitor locks are re-entrant, so a delegate that calls back into this invoker on the
            // same thread enters again. That nested call then sees _currentlyExecuting and skips
            // preparation and completion.
            lock (_lockObject)
            {
                // Prepare
                bool fullExecution = BeginOperation(_serviceLocator.Manager, service);

                QueryScope<TDomainService> tempScope = new QueryScope<TDomainService>(_serviceLocator.Manager, service);

                // An exception from the delegate is logged with code -1, and its message is stored
                // as DebugInformation. It is not rethrown, so the caller learns of it only through
                // appServiceLog, and transfer and completion still run.
                try
                {
                    // Execute
                    scope(tempScope);
                }
                catch (Exception exception)
                {
                    // No unhandled exceptions should gain this far.
                    _state.Logger.Log(new SDK.DomainServices.ValidationResult(-1, "Exception thrown in scope", ValidationResultType.Error)
                    {
                        DebugInformation = exception.Message
                    });
                }

                // Collect Validation Results
                TransferLogToAppService(appServiceLog);

                // Finish
                CompleteOperation<TDomainService>(_serviceLocator.Manager, service, fullExecution, appServiceLog);
            }
        }

        /// <summary>
        /// The scope's IsComplete is passed as the success flag. A Save therefore commits only when
        /// the delegate marked the scope complete; otherwise the transaction is rolled back.
        /// </summary>
        public void Command<TDomainService>(CommandOperation operation, IValidationCollection appServiceLog, Action<ICommandScope<TDomainService>> scope) where TDomainService : class, IDomainService
        {
            TDomainService service = DomainServiceLocator.Get<TDomainService>();

            lock (_lockObject)
            {
                // Prepare
                bool fullExecution = BeginOperation(_serviceLocator.Manager, service, operation);

                CommandScope<TDomainService> tempScope = new CommandScope<TDomainService>(_serviceLocator.Manager, service);

                try
                {
                    // Execute
                    scope(tempScope);
                }
                catch (Exception exception)
                {
                    // No unhandled exceptions should gain this far.
                    _state.Logger.Log(new SDK.DomainServices.ValidationResult(-1, "Exception thrown in scope", ValidationResultType.Error)
                    {
                        DebugInformation = exception.Message
                    });
                }

                // Collect Validation Results
                TransferLogToAppService(appServiceLog);

                // Finish
                CompleteOperation<TDomainService>(_serviceLocator.Manager, service, fullExecution, appServiceLog, operation, tempScope.IsComplete);
            }
        }

        /// <summary>
        /// Same flow as the generic Query, but the scope is given the whole service locator instead
        /// of one resolved service.
        /// </summary>
        public void Query(IValidationCollection appServiceLog, Action<IQueryScope> scope)
        {
            IDomainServiceLocator services = DomainServiceLocator;

            lock (_lockObject)
            {
                // Prepare
                bool fullExecution = BeginOperation(_serviceLocator.Manager, services);

                QueryScope tempScope = new QueryScope(_serviceLocator.Manager, services);

                try
                {
                    // Execute
                    scope(tempScope);
                }
                catch (Exception exception)
                {
                    // No unhandled exceptions should gain this far.
                    _state.Logger.Log(new SDK.DomainServices.ValidationResult(-1, "Exception thrown in scope", ValidationResultType.Error)
                    {
                        DebugInformation = exception.Message
                    });
                }

                // Collect Validation Results
                TransferLogToAppService(appServiceLog);

                // Finish
                CompleteOperation(_serviceLocator.Manager, services, fullExecution, appServiceLog);
            }
        }

        /// <summary>
        /// Same flow as the generic Command, with a scope over every service. Committing again
        /// depends on the operation being Save and on tempScope.IsComplete.
        /// </summary>
        public void Command(CommandOperation operation, IValidationCollection appServiceLog, Action<ICommandScope> scope)
        {
            IDomainServiceLocator domainServices = DomainServiceLocator;

            lock (_lockObject)
            {
                // Prepare
                bool fullExecution = BeginOperation(_serviceLocator.Manager, domainServices, operation);

                CommandScope tempScope = new CommandScope(_serviceLocator.Manager, DomainServiceLocator);

                try
                {
                    // Execute
                    scope(tempScope);
                }
                catch (Exception exception)
                {
                    // No unhandled exceptions should gain this far.
                    _state.Logger.Log(new SDK.DomainServices.ValidationResult(-1, "Exception thrown in scope", ValidationResultType.Error)
                    {
                        DebugInformation = exception.Message
                    });
                }

                // Collect Validation Results
                TransferLogToAppService(appServiceLog);

                // Finish
                CompleteOperation(_serviceLocator.Manager, domainServices, fullExecution, appServiceLog, operation, tempScope.IsComplete);
            }
        }

        /// <summary>
        /// Passes usingDatabase false, which skips cache flushes, unit-of-work setup and
        /// transactions. Only the profiler push, the log reset and the log transfer take place.
        /// </summary>
        public void ThreadSafe(IValidationCollection appServiceLog, Action<IThreadSafeScope> scope)
        {
            IDomainServiceLocator domainServices = DomainServiceLocator;

            lock (_lockObject)
            {
                // Prepare
                bool fullExecution = BeginOperation(_serviceLocator.Manager, domainServices, usingDatabase: false);

                // This scope gets no repository manager, so the delegate has no database access
                // through it.
                ThreadSafeScope tempScope = new ThreadSafeScope();

                try
                {
                    // Execute
                    scope(tempScope);
                }
                catch (Exception exception)
                {
                    // No unhandled exceptions should gain this far.
                    _state.Logger.Log(new SDK.DomainServices.ValidationResult(-1, "Exception thrown in scope", ValidationResultType.Error)
                    {
                        DebugInformation = exception.Message
                    });
                }

                // Collect Validation Results
                TransferLogToAppService(appServiceLog);

                // Finish
                CompleteOperation(_serviceLocator.Manager, domainServices, fullExecution, appServiceLog, null, true, false);
            }
        }

        /// <summary>
        /// Runs outside the lock and without Begin/CompleteOperation, so exceptions from the
        /// delegate propagate to the caller and no log is transferred.
        /// </summary>
        public void Events(Action<EventScope> scope)
        {
            var tempScope = new EventScope(_serviceLocator.Manager);

            scope(tempScope);
        }

        #endregion

        #region Helpers - Single Domain Service

        /// <summary>
        /// Returns true only for the outermost call, which then owns completion. The cache is
        /// flushed before the log is cleared. The unit of work is initialised with the manager's
        /// context before the services receive manager.State, and a transaction is opened only for
        /// commands that use the database.
        /// </summary>
        private bool BeginOperation<TDomainService>(IRepositoryManager manager, TDomainService service, CommandOperation? operation = null, bool usingDatabase = true) where TDomainService : class, IDomainService
        {
            if (_currentlyExecuting)
            {
                return false;
            }

            // Reset caches prior to operations
            if (usingDatabase)
                manager.Cache.FlushEverything();

            // Clean Slate.
            _state.Profiler.PushAndDeduceName(operation != null ? operation.ToString().ToUpper() : "QUERY", ProfilerSection);
            // Clearing the log here ensures the later transfer carries only entries produced
            // during this operation.
            ResetLog();

            if (usingDatabase)
            {
                ((UnitOfWork)manager.State.UnitOfWork).Initialise(manager.Context);

                // Every service known to the locator receives the state, not just the one
                // requested. A service that does not derive from BaseDomainService makes this cast
                // throw.
                foreach (var domainService in DomainServiceLocator.Services)
                {
                    ((BaseDomainService)domainService).State = manager.State;
                }
            }

            // Start transaction if required
            if (operation != null && usingDatabase)
                BeginTransactionIfRequired(manager);

            // The flag is set last. If a preparation step throws, the exception leaves the public
            // method uncaught, and the flag stays clear.
            _currentlyExecuting = true;
            return true;
        }

        /// <summary>
        /// Does nothing unless this call began the operation. The transaction is settled before the
        /// post-operation cache flush.
        /// </summary>
        private void CompleteOperation<TDomainService>(IRepositoryManager manager, TDomainService service, bool fullExecution, IValidationCollection results, CommandOperation? operation = null, bool success = true, bool usingDatabase = true) where TDomainService : class, IDomainService
        {
            if (!fullExecution)
                return;

            try
            {
                if (usingDatabase)
                {
                    // Complete Transaction
                    CompleteTransaction(manager, operation, success);

                    // Reset caches post-operations
                    manager.Cache.FlushEverything();
                }

                ResetLog();
            }
            finally
            {
                // The flag is cleared even when completion throws.
                _currentlyExecuting = false;
            }
        }

        #endregion

        #region Helpers - All Domain Services

        /// <summary>
        /// This is the overload used when the scope covers the whole locator. Its steps and order
        /// match the single-service version.
        /// </summary>
        private bool BeginOperation(IRepositoryManager manager, IDomainServiceLocator services, CommandOperation? operation = null, bool usingDatabase = true)
        {
            if (_currentlyExecuting)
            {
                return false;
            }

            // Reset caches prior to operations
            if (usingDatabase)
                manager.Cache.FlushEverything();

            // Clean Slate.
            _state.Profiler.PushAndDeduceName(operation != null ? operation.ToString().ToUpper() : "QUERY", ProfilerSection);
            ResetLog();

            if (usingDatabase)
            {
                ((UnitOfWork)manager.State.UnitOfWork).Initialise(manager.Context);

                foreach (var domainService in DomainServiceLocator.Services)
                {
                    ((BaseDomainService)domainService).State = manager.State;
                }
            }

            // Start transaction if required
            if (operation != null && usingDatabase)
            {
                BeginTransactionIfRequired(manager);
            }

            _currentlyExecuting = true;
            return true;
        }

        /// <summary>
        /// As with the single-service version, the finally block clears the flag even if
        /// committing, rolling back or flushing throws.
        /// </summary>
        private void CompleteOperation(IRepositoryManager manager, IDomainServiceLocator services, bool fullExecution, IValidationCollection results, CommandOperation? operation = null, bool success = true, bool usingDatabase = true)
        {
            if (!fullExecution)
                return;

            try
            {
                if (usingDatabase)
                {
                    // Complete Transaction
                    CompleteTransaction(manager, operation, success);

                    // Reset caches post-operations
                    manager.Cache.FlushEverything();
                }

                ResetLog();
            }
            finally
            {
                _currentlyExecuting = false;
            }
        }

        #endregion

        #region Helpers - General

        /// <summary>
        /// Delegates to AuthorisationProvider, passing the current Token together with the method
        /// and its attributes.
        /// </summary>
        protected bool CheckMethodAuthorisation(System.Reflection.MethodInfo methodInfo, object[] attributes)
        {
            return AuthorisationProvider.CheckMethodAuthorisation(this.Token, methodInfo, attributes);
        }

        private void CheckAuthorisation(IRepositoryManager context, System.Reflection.MethodInfo methodInfo, SDK.API.Interfaces.CommandOperation? operation)
        {
        }

        /// <summary>
        /// The transaction start is timed under a profiler entry named "Begin Transaction".
        /// </summary>
        private void BeginTransactionIfRequired(IRepositoryManager context)
        {
            using (_state.Profile("Begin Transaction"))
            {
                context.BeginTransaction();
            }
        }

        /// <summary>
        /// Commits only when the operation is Save and the scope reported success. Every other
        /// case, including queries where operation is null and unfinished saves, calls
        /// RollbackChanges.
        /// </summary>
        private void CompleteTransaction(IRepositoryManager context, CommandOperation? operation, bool operationWasASuccess)
        {
            if (operation != null && operation == CommandOperation.Save &&
                operationWasASuccess)
                context.CommitTransaction();
            else
                context.RollbackChanges();
        }

        private void ResetLog()
        {
            _state.Logger.ResetLog();
        }

        /// <summary>
        /// Each logger entry is converted and appended. Entries already in appServiceLog are kept,
        /// not cleared.
        /// </summary>
        private void TransferLogToAppService(IValidationCollection appServiceLog)
        {
            var logOut = _state.Logger.ReadLog();

            foreach (var logItem in logOut)
            {
                appServiceLog.Add(_validationConverter.Convert(logItem));
            }
        }

        #endregion
    }
}
