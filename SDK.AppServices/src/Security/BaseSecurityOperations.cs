/*
 * Base for security operations that run a delegate against a freshly initialised repository and
 * security domain service. Query initialises the repository from the token's database and
 * installation paths, creates the domain service, opens a transaction, runs the delegate and then
 * rolls back, so nothing the delegate writes is kept. If the delegate throws, the rollback and
 * completion steps are skipped.
 */
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Security;
using System;

namespace SDK.AppServices.Security
{
    public abstract class BaseSecurityOperations : BaseProfiler
    {
        private IState _state;

        protected IRepositoryManager RepositoryManager { get; set; }

        /// <summary>
        /// The as cast yields null when the context is not an ICommonContext, and the default
        /// CreateDomainService would pass that null on.
        /// </summary>
        protected ICommonContext AbstractContext { get { return RepositoryManager.Context as ICommonContext; } }

        protected IDomainServiceSecurity DomainService { get; set; }

        protected IMappingContainerAssembly NHibernateMappingsAssembly { get; private set; }

        protected IToken Token { get; set; }

        /// <summary>
        /// This constructor takes the token from the manager and leaves _state unset, so the
        /// default CreateDomainService gets null for state.
        /// </summary>
        protected BaseSecurityOperations(IRepositoryManager manager, IMappingContainerAssembly mapperAssembly): base(manager.State.Profiler)
        {
            NHibernateMappingsAssembly = mapperAssembly;
            RepositoryManager = manager;
            Token = manager.Token;
        }

        protected BaseSecurityOperations(IToken token, IRepositoryManager manager, IMappingContainerAssembly mapperAssembly, IState state) : base(manager.State.Profiler)
        {
           
            NHibernateMappingsAssembly = mapperAssembly;
            RepositoryManager = manager;
            Token = token;
            _state = RepositoryManager.State;

        }




        /// <summary>
        /// Must run before DomainService is used; the repository has to be initialised first
        /// because the service is built from its context.
        /// </summary>
        protected void Initialise()
        {
            RepositoryManager.Initialise(Token.DatabasePath, Token.InstallationPath, NHibernateMappingsAssembly);
            DomainService = CreateDomainService();
        }

        /// <summary>
        /// Subclasses can override this to supply another IDomainServiceSecurity.
        /// </summary>
        protected virtual IDomainServiceSecurity CreateDomainService()
        {
            return new SecurityService(AbstractContext, Token, _state);
        }

        protected T Query<T>(Func<T> action)
        {
            Initialise();
            InitialiseCommand();
            RepositoryManager.BeginTransaction();
            var result = action.Invoke();
            // The rollback also happens on success, so Query leaves stored data as it found it.
            RepositoryManager.RollbackChanges();
            CompleteCommand();
            return result;
        }

        private bool InitialiseCommand()
        {
            return true;
        }

        private void CompleteCommand()
        {
        }
    }
}
