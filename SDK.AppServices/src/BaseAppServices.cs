using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using SDK.API.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;

namespace SDK.AppServices
{
    /// <summary>
    /// Base of every app service. The session creates a service through Ninject with the
    /// logged-in user's token, a repository manager of its own, the external services, the
    /// authorisation and locking providers, the profiler and the proxy factory; the service
    /// registers its domain services in its constructor and runs them through Transaction.
    /// Startup opens the company database for the token and then runs OpenAppService.
    /// </summary>
    public abstract class BaseAppServices : BaseProfiler, IAppService
    {
        private readonly DomainServiceLocator _domainServices;

        protected BaseAppServices(IMappingContainerAssembly mapperAssembly,
                                  IToken token,
                                  IRepositoryManager manager,
                                  IExternalServiceProvider serviceProvider,
                                  IAuthorisation authorisationProvider,
                                  IPessimisticLockInternal lockProvider,
                                  IProfiler profiler,
                                  IAppServiceProxy proxy)
            : base(profiler)
        {
            MapperAssembly = mapperAssembly;
            Token = token;
            AbstractManager = manager;
            ExternalServiceProvider = serviceProvider;
            AuthorisationProvider = authorisationProvider;
            LockProvider = lockProvider;
            Proxy = proxy;
            DTOMapper = new DTOMapper();
            Events = new EventBus();

            // The manager's state carries the token, so domain services work as this user; the
            // token's company database is open from here on, as services read it while they are
            // made.
            manager.Token = token;
            manager.Initialise(token.DatabasePath, token.InstallationPath, mapperAssembly);

            _domainServices = new DomainServiceLocator();
            _domainServices.Initialise(manager, manager.State);
            Transaction = new DomainServiceInvoker(_domainServices, manager.State);
        }

        #region Members for the app services

        protected IMappingContainerAssembly MapperAssembly { get; private set; }

        protected IToken Token { get; private set; }

        protected IRepositoryManager AbstractManager { get; private set; }

        protected ICommonContext AbstractContext
        {
            get { return AbstractManager.Context as ICommonContext; }
        }

        protected IState State
        {
            get { return AbstractManager.State; }
        }

        protected IExternalServiceProvider ExternalServiceProvider { get; private set; }

        protected IAuthorisation AuthorisationProvider { get; private set; }

        protected IPessimisticLockInternal LockProvider { get; private set; }

        protected IAppServiceProxy Proxy { get; private set; }

        /// <summary>
        /// Runs the registered domain services in query, command and thread-safe scopes.
        /// </summary>
        protected IDomainServiceInvoker Transaction { get; private set; }

        protected IDTOMapper DTOMapper { get; private set; }

        protected void RegisterDomainService(IDomainService domainService)
        {
            _domainServices.Register(domainService);
        }

        /// <summary>
        /// Another app service of this session, created by the same proxy factory for the same
        /// user.
        /// </summary>
        protected T GetProxy<T>() where T : class
        {
            return Proxy.Create<T>(Token, ExternalServiceProvider, AuthorisationProvider);
        }

        /// <summary>
        /// Runs when the service starts, after the company database is open. Nothing by default.
        /// </summary>
        protected virtual void OpenAppService()
        {
        }

        /// <summary>
        /// The names of the DTO classes that the service interface, its inherited interfaces and
        /// the operation interfaces it exposes take or return, each once, in the order found.
        /// </summary>
        protected ICollection<string> GetDtoTypes(Type appServiceInterface)
        {
            var names = new Collection<string>();
            CollectDtoTypes(appServiceInterface, names, new HashSet<Type>());
            return names;
        }

        private static void CollectDtoTypes(Type type, ICollection<string> names, HashSet<Type> seen)
        {
            if (type == null || !seen.Add(type))
                return;

            if (type.IsArray)
            {
                CollectDtoTypes(type.GetElementType(), names, seen);
                return;
            }

            if (type.IsGenericType)
            {
                foreach (var argument in type.GetGenericArguments())
                {
                    CollectDtoTypes(argument, names, seen);
                }
            }

            if (type.IsClass && typeof(IDTO).IsAssignableFrom(type))
            {
                if (!names.Contains(type.Name))
                    names.Add(type.Name);
                return;
            }

            // Only the service's own interfaces are walked; the SDK contracts hold no DTOs.
            if (!type.IsInterface || type.Namespace == null || type.Namespace.StartsWith("SDK.") || type.Namespace.StartsWith("System"))
                return;

            foreach (var method in type.GetMethods())
            {
                CollectDtoTypes(method.ReturnType, names, seen);
                foreach (var parameter in method.GetParameters())
                {
                    CollectDtoTypes(parameter.ParameterType.IsByRef ? parameter.ParameterType.GetElementType() : parameter.ParameterType, names, seen);
                }
            }

            foreach (var property in type.GetProperties())
            {
                CollectDtoTypes(property.PropertyType, names, seen);
            }

            foreach (var inherited in type.GetInterfaces())
            {
                CollectDtoTypes(inherited, names, seen);
            }
        }

        #endregion

        #region Company folders

        /// <summary>
        /// The company's data folder: the folder that holds its PAYDATA folder, or the database's
        /// own folder when the database is not kept in one.
        /// </summary>
        protected string DataPath()
        {
            var databaseFolder = Path.GetDirectoryName(Token.DatabasePath);

            if (string.Equals(Path.GetFileName(databaseFolder), "PAYDATA", StringComparison.OrdinalIgnoreCase))
                return Path.GetDirectoryName(databaseFolder);

            return databaseFolder;
        }

        /// <summary>
        /// DOCUMENTS\EMPLOYEE\{reference} under the company's data folder.
        /// </summary>
        protected string DocumentsPath(int employeeReference)
        {
            return EmployeeDocumentsPath(employeeReference.ToString());
        }

        protected string EmployeeDocumentsPath(string employeeReference)
        {
            return Path.Combine(DataPath(), "DOCUMENTS", "EMPLOYEE", employeeReference);
        }

        /// <summary>
        /// DOCUMENTS\COMPANY under the company's data folder.
        /// </summary>
        protected string CompanyDocumentsPath()
        {
            return Path.Combine(DataPath(), "DOCUMENTS", "COMPANY");
        }

        /// <summary>
        /// PAYDATA\PENSIONS under the company's data folder: the pension export and import files.
        /// </summary>
        protected string PensionDataPath()
        {
            return Path.Combine(DataPath(), "PAYDATA", "PENSIONS");
        }

        /// <summary>
        /// ARCHIVE under the company's data folder: the payroll's backups.
        /// </summary>
        protected string ArchivePath()
        {
            return Path.Combine(DataPath(), "ARCHIVE");
        }

        #endregion

        #region IAppService

        /// <summary>
        /// Lets the service open itself on the company database its manager opened.
        /// </summary>
        public virtual void Startup()
        {
            OpenAppService();
        }

        public IValidationCollection CreateLog()
        {
            return new CommandResults();
        }

        public IEventBus Events { get; private set; }

        public abstract ICollection<IPropertyValidator> GetValidators<T>() where T : IDTO;

        public abstract ICollection<IPropertyValidator> GetValidators<T>(T data) where T : IDTO;

        public abstract T Template<T>() where T : class, IDTO;

        public abstract ICollection<IPropertyValidator> GetValidators(string dtoName);

        public abstract ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data);

        public abstract object Template(string dtoName);

        public abstract ICollection<string> DtoNames();

        public abstract ICollection<IDtoDescriptor> DtoDescriptors();

        /// <summary>
        /// Switches the domain services' parallel loops on or off; Validate and Authorised change
        /// nothing.
        /// </summary>
        public IResult MultiThreaded(CommandOperation operation, bool enabled)
        {
            if (operation == CommandOperation.Execute)
                State.TaskParalleliser.Multithreaded = enabled;

            return new Result();
        }

        /// <summary>
        /// Switches the repository manager's entity cache on or off; Validate and Authorised
        /// change nothing.
        /// </summary>
        public IResult Caching(CommandOperation operation, bool enabled)
        {
            if (operation == CommandOperation.Execute)
                AbstractManager.Cache.Enable(enabled);

            return new Result();
        }

        public void SetProfileVerbose(CommandOperation operation, bool value)
        {
            if (operation == CommandOperation.Execute)
                Profiler.Verbose = value;
        }

        public ILockResult[] Status(params IClientIdentifier[] identifier)
        {
            return ToClient(LockProvider.Status(ToEntity(identifier)));
        }

        public ILockResult[] Lock(params IClientIdentifier[] identifier)
        {
            return ToClient(LockProvider.Lock(ToEntity(identifier)));
        }

        public ILockResult[] Unlock(params IClientIdentifier[] identifier)
        {
            return ToClient(LockProvider.Unlock(ToEntity(identifier)));
        }

        private static IIdentifier[] ToEntity(IClientIdentifier[] identifiers)
        {
            return (identifiers ?? new IClientIdentifier[0]).Select(i => i.IdToEntity()).ToArray();
        }

        private static ILockResult[] ToClient(ILockResultInternal[] results)
        {
            return (results ?? new ILockResultInternal[0]).Select(r => (ILockResult)new LockResultClientImpl
            {
                LockStatus = r.LockStatus == CrossCutting.LockStatus.Locked ? API.Interfaces.LockStatus.Locked : API.Interfaces.LockStatus.NotLocked,
                LockType = ToClient(r.LockType),
                EmployeeId = IdentificationMapper.IdToClient(r.EmployeeUID),
                Owner = r.Owner == null ? null : new LockOwnerClientImpl { Username = r.Owner.Username, MachineName = r.Owner.MachineName }
            }).ToArray();
        }

        /// <summary>
        /// The client knows no pessimistic or permanent employee locks; both are employee locks to
        /// it.
        /// </summary>
        private static API.Interfaces.LockType ToClient(CrossCutting.LockType lockType)
        {
            switch (lockType)
            {
                case CrossCutting.LockType.Global:
                    return API.Interfaces.LockType.Global;
                case CrossCutting.LockType.Nominal:
                    return API.Interfaces.LockType.Nominal;
                case CrossCutting.LockType.Reports:
                    return API.Interfaces.LockType.Reports;
                case CrossCutting.LockType.Login:
                    return API.Interfaces.LockType.Login;
                default:
                    return API.Interfaces.LockType.Employee;
            }
        }

        /// <summary>
        /// Releases the domain services and the repository manager that this service owns.
        /// </summary>
        public virtual void Dispose()
        {
            Events.Clear();
            _domainServices.Dispose();
            AbstractManager.Dispose();
        }

        #endregion
    }

    public class LockResultClientImpl : ILockResult
    {
        public API.Interfaces.LockStatus LockStatus { get; set; }

        public API.Interfaces.LockType LockType { get; set; }

        public IClientIdentifier EmployeeId { get; set; }

        public ILockOwner Owner { get; set; }
    }

    public class LockOwnerClientImpl : ILockOwner
    {
        public string Username { get; set; }

        public string MachineName { get; set; }
    }
}
