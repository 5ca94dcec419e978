/*
 * Exports payroll documents to online services through one application-service object that
 * implements a set of operation interfaces. Each interface property returns this same instance, so
 * every caller shares one data proxy, token and transaction. Local reads and writes run in
 * Transaction.Query or Transaction.Command scopes against the company loaded through
 * ExportDocumentsDataProxy. Remote calls first build a bearer token with BearerTokenHelpers and
 * then pass a validation log to the ESS, Cake, subscription and document services. Uploads follow
 * a fixed order: push company details, keep only employees with online reports enabled, register
 * them with the target services, then send payslips, P60s or documents.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;


using employee = Employee.Self.Service.employee;
using ExportDocuments.DomainServices.Interfaces.DataProxies;
using IValidationResult = SDK.API.Interfaces.IValidationResult;
using Payslip = ExportDocuments.AppServices.Interfaces.DTOs.Payslip;
using ValidationResultType = SDK.API.Interfaces.ValidationResultType;
using ValidationResult = ExportDocuments.AppServices.RequestCommands.ValidationResult;
using CompanyMapper = ExportDocuments.AppServices.Mappers.CompanyMapper;
using CreateDocumentRequest = ExportDocuments.AppServices.Interfaces.DTOs.CreateDocumentRequest;

using Common.Services;
using Common.Services.Extensions;
using Common.Services.Interfaces.CloudId;
using Common.Services.CloudID;
using ESSClient;
using ESSClient.Model;
using ExportDocuments.AppServices.DataProxies;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Interfaces.DTOs.OnlineDocuments;
using ExportDocuments.AppServices.Interfaces.Enums;
using ExportDocuments.AppServices.Interfaces.ServiceCache;
using ExportDocuments.AppServices.LocalCacheStorage;
using ExportDocuments.AppServices.Mappers;
using ExportDocuments.AppServices.Operations;
using ExportDocuments.AppServices.RequestCommands;
using ExportDocuments.AppServices.Service.ESS;
using ExportDocuments.AppServices.Service.FilesAndFolders;
using ExportDocuments.AppServices.Validation;
using ExportDocuments.DomainServices;
using ExportDocuments.DomainServices.Projections;
using ExportDocuments.AppServices.Operations.Utilities;
using Microsoft.Win32;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Security;


// Online Starters

using ExportDocuments.AppServices.URIs;
using ExportDocuments.DomainServices.Services;
using System.IO;
using System.Windows;
using System.Threading.Tasks;
using ExportDocuments.AppServices.Service;
using ESSClient.Client;

// Online License


using System.Threading;
using System.Diagnostics.CodeAnalysis;
using ExportDocuments.AppServices.Settings;
using AccessRights = SDK.API.Interfaces.Enumerations.AccessRights;
using Enums = ExportDocuments.AppServices.Interfaces.Enums;
using ServiceCache = ExportDocuments.AppServices.Interfaces.ServiceCache;
using ESS_Service_Objects = ExportDocuments.AppServices.Interfaces.DTOs.ESS_Service_Objects;

namespace ExportDocuments.AppServices
{
    /// <summary>
    /// Implements every operation interface on one class, and the accessor properties below hand
    /// back this instance. All interface views therefore share the constructor's dependencies, the
    /// single data proxy and the AccountNumber and SerialNumber state.
    /// </summary>
    public class ExportDocumentsAppService : BaseAppServices, IExportDocumentsAppService, IHistoricalOperations, IStatusOperations, IEmployeeOperations,
        IManageEmployeeOperations, ICompanyOperations, IAccessRightsOperations, IPayslipsServiceOperations, IOnlineDocumentsOperations,
        ICakeServiceOperations, ICacheOperations, IStarterOperations
    {

        /// <summary>
        /// Sent as Country on every company creation in RegisterCompany. CompanyUpdateIsRequired
        /// also forces an update whenever the remote company's country is empty.
        /// </summary>
        private const string DefaultCompanyCountry = "GB";

        /// <summary>
        /// Built once in the constructor from the repository manager's context. It is used
        /// throughout the class to load the company, users, access rights and historical pay
        /// records.
        /// </summary>
        protected IExportDocumentsServicesDataProxy ExportDocumentsDataProxy { get; set; }

        /// <summary>
        /// The only types Template(string) can instantiate, matched against the requested name by
        /// their short type Name; any other name yields null.
        /// </summary>
        private readonly Type[] _defaultDtos = { typeof(HistoricalPayslipsQuery), typeof(RegisterCompanyDto), typeof(GetStatusDto), typeof(UploadDTO), typeof(OnlineReportsEmployeeDTO) };


        /// <summary>
        /// Lets the base class store the shared dependencies first, then wires the data proxy, the
        /// navigation factory and the domain service from the same repository manager.
        /// </summary>
        public ExportDocumentsAppService(IMappingContainerAssembly mapperAssembly, IToken token,
            IRepositoryManager manager, IExternalServiceProvider serviceProvider, IAuthorisation authorisationProvider,
            IPessimisticLockInternal lockProvider, IProfiler profiler, IAppServiceProxy proxy)
            : base(mapperAssembly, token, manager, serviceProvider, authorisationProvider, lockProvider, profiler, proxy)
        {
            // The as cast gives null when the context is not an ICommonContext, and both the proxy
            // and the navigation factory receive that same value.
            var commonContext = manager.Context as ICommonContext;
            ExportDocumentsDataProxy = new ExportDocumentsDataProxy(commonContext);

            // Installs the navigation factory on the shared manager before the domain service is
            // registered, using the same context as the data proxy.
            manager.NavigationFactory = new ExportDocumentsNavigationFactory(commonContext);

            // Register the domain services with SDK.AppServices.BaseAppServices
            RegisterDomainService(new ExportDocumentsDomainService());

        }

        /// <summary>
        /// Not assigned anywhere in this class. SubscriptionUpdateIsRequired returns false while
        /// this or SerialNumber is null, so callers must set both before UpdateCompany or
        /// UpdateCompanyAsync if subscription numbers are to be pushed.
        /// </summary>
        public string AccountNumber { get; set; }
        public string SerialNumber { get; set; }

        /// <summary>
        /// Captures the management console URL first, then collects DTO, company-name and user-UUID
        /// problems into one log. RegisterAdminCommand runs only when that log is clean. The
        /// command's token id is then attached to the URL before the browser is launched.
        /// </summary>
        public IResult RegisterAdmin(AdminDTO dto)
        {
            var result = new Result();
            var adminUrl = new RegisterUri
            {
                url = RuntimeSettings.Instance.ManagementConsoleUrl
            };
            
            Validate.Dto(dto, result.Validation);
           
            if (Token == null || Token.Company == null || string.IsNullOrEmpty(Token.Company.Name))
            {
                result.Validation.Add(new ValidationResultClientImpl { Description = "Company settings error" });
            }
            if (string.IsNullOrEmpty(Token.UserUUID))
            {
                result.Validation.Add(new ValidationResultClientImpl { Description = "UserName error" });
            }

            // Returns before any remote work if the DTO or token checks added a failure.
            if (result.Fail())
            {
                return result;
            }
            
            RegisterAdminCommand registerAdminCommand = new RegisterAdminCommand(result.Validation
                                                                                    , Token
                                                                                    , dto
                                                                                    , adminUrl.url
                                                                                    , Profiler);
            registerAdminCommand.Execute();

            // RegisterAdminCommand was given result.Validation, so a failure it records there is
            // caught here, before a browser is opened without a token id.
            if (result.Fail())
            {
                return result;
            }
                
            // BrowseTo receives the same log together with the LaunchBrowserFailed code, so a
            // launch problem is reported through the returned result.
            adminUrl.tokenId = registerAdminCommand.TokenId;
            adminUrl.BrowseTo(result.Validation, ValidationError.LaunchBrowserFailed);

            return result;
        }

        /// <summary>
        /// Each of these accessors returns this, so every interface view shares the same proxy,
        /// token, transaction and subscription numbers.
        /// </summary>
        public IHistoricalOperations HistoricalOperations
        {
            get { return this; }
        }

        public IStatusOperations ServiceStatus
        {
            get { return this; }
        }

        public IEmployeeOperations EmployeeOperations
        {
            get { return this; }
        }

        public IManageEmployeeOperations ManageEmployeeOperations
        {
            get { return this; }
        }

        public ICompanyOperations CompanyOperations
        {
            get { return this; }
        }

        public IAccessRightsOperations AccessRightsOperations
        {
            get { return this; }
        }

        public IPayslipsServiceOperations PayslipsServiceOperations
        {
            get { return this; }
        }

        public IOnlineDocumentsOperations OnlineDocumentsOperations
        {
            get { return this; }
        }

        public ICakeServiceOperations CakeServiceOperations
        {
            get { return this; }
        }

        public ICacheOperations CacheOperations
        {
            get { return this; }
        }

        public IStarterOperations StarterOperations
        {
            get { return this; }
        }

        #region Unsupported

        /// <summary>
        /// These descriptor and validator overrides each return a new empty list, so the base
        /// service exposes no DTO metadata and no property validators for this application.
        /// </summary>
        public override ICollection<IDtoDescriptor> DtoDescriptors()
        {
            return new List<IDtoDescriptor>();
        }

        public override ICollection<string> DtoNames()
        {
            return new List<string>();
        }

        public override ICollection<IPropertyValidator> GetValidators(string dtoName)
        {
            return new List<IPropertyValidator>();
        }

        public override ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data)
        {
            return new List<IPropertyValidator>();
        }

        public override ICollection<IPropertyValidator> GetValidators<T>()
        {
            return new List<IPropertyValidator>();
        }

        public override ICollection<IPropertyValidator> GetValidators<T>(T data)
        {
            return new List<IPropertyValidator>();
        }

        /// <summary>
        /// Looks up dtoName among _defaultDtos by exact short type name and builds it with its
        /// parameterless constructor, so "UploadDTO" yields a new UploadDTO. Unknown names and any
        /// exception thrown during construction both return null.
        /// </summary>
        public override object Template(string dtoName)
        {
            var template = _defaultDtos.FirstOrDefault(t => t.Name == dtoName);
            if (template != null)
            {
                try
                {
                    return Activator.CreateInstance(template);
                }
                catch (Exception)
                {
                    // fall through here
                }
            }
            return null;
        }

        /// <summary>
        /// Always returns default(T), which is null for reference types, whatever T is.
        /// </summary>
        public override T Template<T>()
        {
            return default(T);
        }

        /// <summary>
        /// Returns the references of valid payroll users, leaving out reference 1 and the current
        /// token user. Data starts as an empty collection, so a failed query returns an empty list
        /// rather than null.
        /// </summary>
        public IResult<ICollection<int>> UserIds()
        {
            var result = new Result<ICollection<int>> { Data = new Collection<int>() };
            Transaction.Query(result.Validation, scope =>
            {
                int[] usersToExclude = {1, scope.State.Token.UserId};
                result.Data.AddRange(ExportDocumentsDataProxy.GetValidPayrollUsers(usersToExclude).Select(u => u.TypedUID.Reference));
            });
            return result;
        }

        /// <summary>
        /// Returns the name of the user whose identifier reference equals userId. Data starts as an
        /// empty string, and First requires a matching user to exist.
        /// </summary>
        public IResult<string> Username(int userId)
        {
            var result = new Result<string> { Data = string.Empty };
            Transaction.Query(result.Validation, scope =>
            {
                result.Data = ExportDocumentsDataProxy.GetUsers().First(u => (u.UID as UserNameIdentifier).Reference == userId).Name;
            });
            return result;
        }

        #endregion

        #region IAccessRightsOperations

        /// <summary>
        /// Returns one ReadUserAccessRights entry for each requested user that GetUsers finds, so
        /// unknown ids are dropped and known users with no rights get an empty array. Rights for
        /// all users and types are fetched once and then filtered per user.
        /// </summary>
        public IResult<ICollection<ReadUserAccessRights>> GetAccessRights(int[] userIds, AccessRights[] accessRightTypes)
        {
            var result = new Result<ICollection<ReadUserAccessRights>> { Data = new Collection<ReadUserAccessRights>() };
            // A null or empty list of users or of types adds a warning and returns the empty
            // collection without opening a query.
            if (!Valid(result.Validation, userIds, accessRightTypes))
            {
                return result;
            }

            Transaction.Query(result.Validation, scope =>
            {
                var accessRights = ExportDocumentsDataProxy.GetAccessRights(userIds, Map(accessRightTypes));
                foreach (var userId in ExportDocumentsDataProxy.GetUsers(userIds.ToArray()).Select(u => (u.UID as UserNameIdentifier).Reference))
                {                    
                    // Valid(userId) decides which rows count for this user. Distinct collapses
                    // repeats, so two valid rows for the same right produce one entry.
                    var activeAccessRights = accessRights.Where(a => a.Valid(userId)).Select(a => a.AccessRightId.Value).Distinct().ToList();
                    result.Data.Add(new ReadUserAccessRights
                    {
                        UserId = userId,
                        AccessRights = EnumMapper.Map<SDK.CrossCutting.AccessRights, AccessRights>(activeAccessRights).ToArray(),
                    });
                }
            });
            return result;
        }

        /// <summary>
        /// Checks a single right for the token's user. Data starts false, so a failed query reads
        /// as no access.
        /// </summary>
        public IResult<bool> CheckCurrentUserAccess(AccessRights accessRight)
        {
            var result = new Result<bool> { Data = false };
            Transaction.Query(result.Validation, scope =>
            {
                var users = new[] { scope.State.Token.UserId };
                var accessRights = new[] { accessRight };

                var accessRightsOutput = ExportDocumentsDataProxy.GetAccessRights(users, Map(accessRights));
                // Access is granted if the proxy returns any matching right for the current user.
                // Only rows that are valid for that user count.
                result.Data = accessRightsOutput.Any(a => a.Valid(scope.State.Token.UserId));
            });
            return result;
        }

        /// <summary>
        /// Applies per-user activate and deactivate requests inside one command. The requested user
        /// ids and the union of all requested types drive a single fetch of existing rows. Each
        /// registered user's requests are then reduced to real changes before AccessRight rows are
        /// deleted or added. Users that GetUsers does not return are skipped.
        /// </summary>
        public IResult SetAccessRights(CommandOperation operation, ApplyAccessRights[] requestedRights)
        {
            var result = new Result();
            if (!Valid(result.Validation, requestedRights))
            {
                return result;
            }

            // Distinct user ids, so a user named in several entries is fetched only once; that
            // user's entries are merged again inside the loop.
            var users = requestedRights.Select(a => a.UserId).Distinct().ToList();
            var distinctTypes = Distinct(requestedRights);

            Transaction.Command(operation, result.Validation, scope =>
            {
                var registeredUsers = ExportDocumentsDataProxy.GetUsers(users.ToArray()).Select(u => (u.UID as UserNameIdentifier).Reference);
                // Only rows for the requested types are loaded, which is all the comparison below
                // needs because only those types can change.
                var accessRights = ExportDocumentsDataProxy.GetAccessRights(users.ToArray(), distinctTypes);

                foreach (var userId in registeredUsers)
                {
                    var usersRights = accessRights.Where(a => a.UserId == userId).ToList();
                    var usersExistingAccessRightIds = usersRights.Where(e => e.AccessRightId.HasValue).Select(e => e.AccessRightId.Value).ToList();

                    // Several ApplyAccessRights entries for the same user are combined, so
                    // activate and deactivate are unions taken across all of those entries.
                    var overrides = requestedRights.Where(a => userId == a.UserId).ToList();
                    var activate = overrides.SelectMany(a => Map(a.Activate)).ToList();
                    var deactivate = overrides.SelectMany(a => Map(a.Deactivate)).ToList();

                    if (activate.Intersect(deactivate).Any()) // should there be a conflict, simply don't update this users set
                    {
                        result.Validation.Add(new ValidationResultClientImpl
                        {
                            ResultType = ValidationResultType.Warning,
                            Description = "Conflicting access rights requested - ignoring for this user"
                        });
                        continue;
                    }

                    // Trims the requests to actual changes. With existing rights {A, B}, activate
                    // {B, C} and deactivate {A, D}, activation becomes {C} and deactivation
                    // becomes {A}, so no duplicate row is added and no absent row is deleted.
                    activate.RemoveAll(usersExistingAccessRightIds.Contains);
                    deactivate.RemoveAll(a => !usersExistingAccessRightIds.Contains(a));

                    foreach (var remove in deactivate)
                    {
                        AccessRight engagementAccessRight = usersRights.FirstOrDefault(a => a.AccessRightId.Value == remove);
                        if (engagementAccessRight != null)
                        {
                            scope.State.UnitOfWork.Delete(engagementAccessRight);
                        }
                    }
                    
                    foreach (var accessRight in activate)
                    {
                        // Each new row is keyed by the right reference and the user reference
                        // through AccessRightIdentifier and is added to the scope's unit of work.
                        scope.State.UnitOfWork.Add(new AccessRight(scope.State) { UID = new AccessRightIdentifier { AccessRightReference = accessRight, UserReference = userId } });
                    }
                }

                // One Completed call after the loop covers every user's deletes and adds; users
                // skipped for conflicts contribute nothing.
                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Rejects a null or empty request list, then a request that names no right types at all,
        /// adding a warning in each case. It also replaces null Activate or Deactivate arrays on
        /// the caller's objects with empty arrays, which Distinct and the SelectMany calls in
        /// SetAccessRights rely on.
        /// </summary>
        private static bool Valid(ICollection<IValidationResult> log, ApplyAccessRights[] accessRights)
        {

            if (accessRights == null || accessRights.Length == 0)
            {
                log.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Warning, Description = "No access right types provided" });
                return false;
            }

            // If the user has supplied a null collection, use an empty collection instead
            foreach (var a in accessRights)
            {
                if (a.Activate == null) a.Activate = new AccessRights[0];
                if (a.Deactivate == null) a.Deactivate = new AccessRights[0];
            }

            var users = accessRights.Select(a => a.UserId).Distinct().ToList();
            var distinctTypes = Distinct(accessRights);

            if (!users.Any())
            {
                log.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Warning, Description = "No users provided" });
                return false;
            }

            // Fails when every entry has empty lists, for example a single entry for user 5 with
            // empty Activate and Deactivate arrays.
            if (!distinctTypes.Any())
            {
                log.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Warning, Description = "No access rights provided" });
                return false;
            }

            return true;
        }

        /// <summary>
        /// Requires at least one user id and then at least one type; the first missing one adds its
        /// warning and stops the check.
        /// </summary>
        private static bool Valid(ICollection<IValidationResult> log, int[] userIds, AccessRights[] accessRightTypes)
        {
            if (userIds == null || userIds.Length == 0)
            {
                log.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Warning, Description = "No user Ids provided" });
                return false;
            }

            if (accessRightTypes == null || accessRightTypes.Length == 0)
            {
                log.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Warning, Description = "No access right types provided" });
                return false;
            }

            return true;
        }

        /// <summary>
        /// These four Map overloads convert single values and arrays between the API AccessRights
        /// enum and SDK.CrossCutting.AccessRights through EnumMapper.
        /// </summary>
        private static AccessRights Map(SDK.CrossCutting.AccessRights accessRights)
        {
            return EnumMapper.Map<SDK.CrossCutting.AccessRights, AccessRights>(accessRights);
        }

        private static SDK.CrossCutting.AccessRights Map(AccessRights accessRights)
        {
            return EnumMapper.Map<AccessRights, SDK.CrossCutting.AccessRights>(accessRights);
        }

        private static AccessRights[] Map(SDK.CrossCutting.AccessRights[] accessRights)
        {
            return EnumMapper.Map<SDK.CrossCutting.AccessRights, AccessRights>(accessRights);
        }

        private static SDK.CrossCutting.AccessRights[] Map(AccessRights[] accessRights)
        {
            return EnumMapper.Map<AccessRights, SDK.CrossCutting.AccessRights>(accessRights);
        }

        /// <summary>
        /// Gathers every type named in any Activate or Deactivate list, removes duplicates and maps
        /// them to the domain enum. Activate [X, Y] with deactivate [Y, Z] gives [X, Y, Z].
        /// </summary>
        private static SDK.CrossCutting.AccessRights[] Distinct(ApplyAccessRights[] accessRights)
        {
            var activateOverride = accessRights.SelectMany(a => a.Activate).Distinct(); // distinct just ensures no duplicated data is provided - we can ignore multiple requests for the same access right type
            var removeOverride = accessRights.SelectMany(a => a.Deactivate).Distinct();
            return Map(activateOverride.Concat(removeOverride).Distinct().ToArray());
        }

        #endregion

        #region ICacheOperations

        /// <summary>
        /// Each cache query opens its own ServiceCacheProvider over CacheDataPath and disposes it
        /// before returning. A failed report is read as no cache.
        /// </summary>
        public bool DoesPayslipCacheExist()
        {
            using (ServiceCacheProvider cacheProvider = new ServiceCacheProvider(CacheDataPath()))
            {
                IResult<bool> report = cacheProvider.DoesCacheExist(ServiceCache.CollectionsDefined.Payslips);

                if (report.Success())
                {
                    return report.Data;
                }
                else
                {
                    return false;

                }
            }
        }

        /// <summary>
        /// An item counts as cached only when the lookup succeeds and the returned entry's ItemId
        /// equals Id under ordinal, case-sensitive string equality.
        /// </summary>
        public bool IsPayslipInCache(string Id)
        {
            using (ServiceCacheProvider cacheProvider = new ServiceCacheProvider(CacheDataPath()))
            {
                IResult<IIdCacheEntry> idCacheEntry = cacheProvider.GetExistingItem(ServiceCache.CollectionsDefined.Payslips, Id);

                if (idCacheEntry.Success() && idCacheEntry.Data != null && idCacheEntry.Data.ItemId == Id)
                {
                    return true;
                }
                else
                {
                    return false;

                }
            }
        }

        /// <summary>
        /// Records the payslip's employment id, id and process date as one entry in the Payslips
        /// collection of a provider that is already open, so the batch overload can reuse a single
        /// provider.
        /// </summary>
        private void AddPayslipToCache(ServiceCache.IServiceCacheProvider cacheProvider, Payslip payslip)
        {

            IdCacheEntry idEntry = new IdCacheEntry
            {
                EmploymentId = payslip.EmploymentId,
                ItemId = payslip.Id,
                ProcessDate = payslip.ProcessDate
            };

            cacheProvider.InsertItem(ServiceCache.CollectionsDefined.Payslips, idEntry);
        }

        public void AddPayslipToCache(Payslip payslip)
        {
            using (ServiceCacheProvider cacheProvider = new ServiceCacheProvider(CacheDataPath()))
            {
                AddPayslipToCache(cacheProvider, payslip);
            }
        }

        /// <summary>
        /// Opens one provider for the whole batch rather than one per payslip. An empty sequence
        /// still opens and disposes the provider.
        /// </summary>
        public void AddPayslipsToCache(IEnumerable<Payslip> payslips)
        {
            using (ServiceCacheProvider cacheProvider = new ServiceCacheProvider(CacheDataPath()))
            {
                foreach (var payslip in payslips)
                {
                    AddPayslipToCache(cacheProvider, payslip);
                }
            }

        }
        public bool DoesP60CacheExist()
        {
            using (ServiceCacheProvider cacheProvider = new ServiceCacheProvider(CacheDataPath()))
            {
                IResult<bool> report = cacheProvider.DoesCacheExist(ServiceCache.CollectionsDefined.P60s);

                if (report.Success())
                {
                    return report.Data;
                }
                else
                {
                    return false;

                }
            }
        }
        public bool IsP60InCache(string Id)
        {
            using (ServiceCacheProvider cacheProvider = new ServiceCacheProvider(CacheDataPath()))
            {
                IResult<IIdCacheEntry> idCacheEntry = cacheProvider.GetExistingItem(ServiceCache.CollectionsDefined.P60s, Id);

                if (idCacheEntry.Success() && idCacheEntry.Data != null && idCacheEntry.Data.ItemId == Id)
                {
                    return true;
                }
                else
                {
                    return false;

                }
            }
        }
        /// <summary>
        /// Cache entries need a process date, so a P60 is stamped with the 5th of April of its
        /// YearEnd; YearEnd N gives the 5th of April of year N.
        /// </summary>
        private void AddP60ToCache(ServiceCache.IServiceCacheProvider cacheProvider, ESS_Service_Objects.P60 p60)
        {

            var taxYearEndDate = new DateTime((int)p60?.YearEnd, 4, 5);        
            IdCacheEntry idEntry = new IdCacheEntry
            {
                EmploymentId = p60.EmploymentId,
                ItemId = p60.Id,
                ProcessDate = taxYearEndDate
            };

            cacheProvider.InsertItem(ServiceCache.CollectionsDefined.P60s, idEntry);
        }

        public void AddP60ToCache( ESS_Service_Objects.P60 p60)
        {
            using (ServiceCacheProvider cacheProvider = new ServiceCacheProvider(CacheDataPath()))
            {
                AddP60ToCache(cacheProvider, p60);
            }
        }

        /// <summary>
        /// Like AddPayslipsToCache, it shares one provider for all P60 inserts in the batch.
        /// </summary>
        public void AddP60sToCache(IEnumerable<ESS_Service_Objects.P60> p60s)
        {
            using (ServiceCacheProvider cacheProvider = new ServiceCacheProvider(CacheDataPath()))
            {
                foreach (var p60 in p60s)
                {
                    AddP60ToCache(cacheProvider, p60);
                }
            }
        }
        /*These wrappers have been made to make the services testable*/

        public string CacheDataPath()
        {
            // Cache files live in a ServiceCache folder beside the company data. For a database
            // file at root\company\data\file, DataPath gives root\company and this returns
            // root\company\ServiceCache\ with a trailing separator.
            return $"{DataPath()}\\ServiceCache\\";
        }

        /// <summary>
        /// The new modifier hides the base class's DataPath. It takes the folder holding
        /// Token.DatabasePath and returns that folder's parent, so the path must have at least two
        /// directory levels above the file.
        /// </summary>
        protected new string DataPath()
        {
            return Directory.GetParent(Path.GetDirectoryName(Token.DatabasePath)).FullName;
        }
        #endregion

        #region ICakeServiceOperations

        /// <summary>
        /// Passes the company uid and the given window to ConnectCommand and awaits the cloud id
        /// token that the command produces. Problems are recorded in the log the command was given.
        /// </summary>
        public async Task<IResult<string>> IsLoggedInWithCloudId(Window window)
        {
            var result = new Result<string>();

            var company = ExportDocumentsDataProxy.GetCompany();
            var cloudIdCommand = new ConnectCommand(result.Validation, Token, Profiler, company.CompanyUid);
            result.Data = await cloudIdCommand.ConnectedCloudIdToken(window);
            
            return result;
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through ICakeServiceOperations. It
        /// runs the connect flow synchronously and returns the command's AccessToken.
        /// </summary>
        IResult<string> ICakeServiceOperations.LogInWithCloudId()
        {
            var result = new Result<string>();

            var company = ExportDocumentsDataProxy.GetCompany();
            var cloudIdCommand = new ConnectCommand(result.Validation, Token, Profiler, company.CompanyUid);
            cloudIdCommand.ExecuteConnect();
            result.Data = cloudIdCommand.AccessToken;

            return result;
        }

        /// <summary>
        /// Builds the cloud id context from the token through RuntimeSettings and awaits the
        /// current user's email from CloudIdService; no local data is read.
        /// </summary>
        public async Task<IResult<string>> GetCurrentUserEmail()
        {
            var result = new Result<string>();

            CloudIdContext cloudIdContext = RuntimeSettings.Instance.GetCloudIdContext(Token);
            result.Data = await CloudIdService.GetCurrentUserEmail(cloudIdContext);

            return result;
        }

        /// <summary>
        /// Registers the Cake and Payslips services for the company and waits for the result.
        /// CakeSetupStatus.Started is stored locally only when registration reports success or
        /// returns no log at all.
        /// </summary>
        public IResult RegisterCakeCompany(CommandOperation operation, RegisterCompanyDto value)
        {
            var result = new Result();
            var company = ExportDocumentsDataProxy.GetCompany();

            var services = new List<EssServices>
            {
                EssServices.Cake,
                EssServices.Payslips
            };

            // Task.Run moves the async registration to the thread pool, and GetResult blocks this
            // thread until it finishes. The returned collection replaces result.Validation and is
            // null when company creation and service registration both succeeded.
            result.Validation = Task.Run(async () => await RegisterCompanyAndService(services, value)).ConfigureAwait(false).GetAwaiter().GetResult();

            // A null log from RegisterCompanyAndService means the create-then-register path
            // finished without failures, so it is treated as success here.
            if (result.Success() || result?.Validation == null)
            {
                Transaction.Command(operation, result.Validation, scope =>
                {
                    company.CakeSetupStatus = (int)Enums.CakeSetupStatus.Started;
                    scope.State.UnitOfWork.Update(company);
                    scope.Completed();
                });
            }

            return result;
        }

        /// <summary>
        /// Stops if creating the bearer token logged a failure. Otherwise it returns the user list
        /// CakeService fetches. The token is created for CompanyUid, while the Cake calls use
        /// CompanyUidForService.
        /// </summary>
        public IResult<List<OnlineServicesAccessRightsDTO>> GetCakeUsers()
        {
            var result = new Result<List<OnlineServicesAccessRightsDTO>>();

            var company = ExportDocumentsDataProxy.GetCompany();
            var operations = new BearerTokenHelpers(Token, Profiler);
            var bearerToken = operations.CreateBearerToken(company.CompanyUid, result.Validation);
            if (result.Fail())
            {
                return result;
            }

            var cakeService = new CakeService(result.Validation, company, Token, Profiler);
            var users = cakeService.GetCakeUsers(company.CompanyUidForService, bearerToken);
            result.Data = users;

            return result;
        }

        /// <summary>
        /// Grants HR and Payslips manager access to each email. Both manager groups are resolved
        /// first, and the method returns an error if either list or group is missing. A new email
        /// is created and linked to both groups; an existing user gets only the links it lacks. An
        /// email appears in Data once per link added, so it can appear twice.
        /// </summary>
        public IResult<List<string>> AddCakeUsers(List<string> emailAddresses)
        {
            var result = new Result<List<string>>() { Data = new List<string>() };

            var company = ExportDocumentsDataProxy.GetCompany();
            var operations = new BearerTokenHelpers(Token, Profiler);
            var bearerToken = operations.CreateBearerToken(company.CompanyUid, result.Validation);
            if (result.Fail())
            {
                return result;
            }

            var cakeService = new CakeService(result.Validation, company, Token, Profiler);
            var groups = cakeService.GetCakeGroups(company.CompanyUidForService, bearerToken);

            var hrGroups = groups?.Hr;
            if (hrGroups == null)
            {
                result.Validation.Add(new ValidationResult()
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Unable to find HR information",
                    DebugInformation = "Cannot find the HR Managers permission group"
                });
                return result;
            }

            // The manager group must have Application exactly "HR" and a GroupName equal to
            // "manager" ignoring case, so "Manager" matches and "managers" does not.
            var hrGroup = hrGroups.Permissions.FirstOrDefault(x => x.Application == "HR" && x.GroupName.Equals("manager", StringComparison.InvariantCultureIgnoreCase));
            if (hrGroup == null)
            {
                result.Validation.Add(new ValidationResult()
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Unable to find HR information",
                    DebugInformation = "Cannot find the HR Managers permission group"
                });
                return result;
            }

            var payslipGroups = groups?.Payslips;
            if (payslipGroups == null)
            {
                result.Validation.Add(new ValidationResult()
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Unable to find Payslips information",
                    DebugInformation = "Cannot find the Payslips Managers permission group"
                });
                return result;
            }

            var payslipGroup = payslipGroups.Permissions.FirstOrDefault(x => x.Application == "PAYSLIPS" && x.GroupName.Equals("manager", StringComparison.InvariantCultureIgnoreCase));
            if (payslipGroup == null)
            {
                result.Validation.Add(new ValidationResult()
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Unable to find Payslips information",
                    DebugInformation = "Cannot find the Payslips Managers permission group"
                });
                return result;
            }

            // All current users are fetched once, and each requested email is matched against them
            // ignoring case.
            var currentUsers = cakeService.GetAllUsers(company.CompanyUidForService, bearerToken);

            foreach (var email in emailAddresses)
            {
                // CakeService was constructed with result.Validation, so a failure recorded there
                // stops the remaining emails and returns those added so far.
                if (result.Fail())
                {
                    return result;
                }

                var addedUser = currentUsers.FirstOrDefault(x => x.EmailAddress.Equals(email, StringComparison.InvariantCultureIgnoreCase));

                if (addedUser == null)
                {
                    // A new user is linked only when AddCakeUser returns a non-empty uuid;
                    // otherwise the email is skipped and not added to Data.
                    var uuid = cakeService.AddCakeUser(company.CompanyUidForService, bearerToken, email);
                    if (!string.IsNullOrEmpty(uuid))
                    {
                        cakeService.AddCakeAssociation(company.CompanyUidForService, bearerToken, email, hrGroup.Id.ToString(), uuid, true);
                        cakeService.AddCakeAssociation(company.CompanyUidForService, bearerToken, email, payslipGroup.Id.ToString(), uuid, true);
                        if (result.Success())
                        {
                            result.Data.Add(email);
                        }
                    }
                }
                else
                {
                    // IsCakeUser gates the HR link and IsPayslipsUser gates the Payslips link, so
                    // only the missing links are created for an existing user.
                    if (!addedUser.IsCakeUser && !string.IsNullOrEmpty(addedUser.UUID))
                    {
                        cakeService.AddCakeAssociation(company.CompanyUidForService, bearerToken, email, hrGroup.Id.ToString(), addedUser.UUID, true);
                        if (result.Success())
                        {
                            result.Data.Add(email);
                        }
                    }

                    if (!addedUser.IsPayslipsUser && !string.IsNullOrEmpty(addedUser.UUID))
                    {
                        cakeService.AddCakeAssociation(company.CompanyUidForService, bearerToken, email, payslipGroup.Id.ToString(), addedUser.UUID, true);
                        if (result.Success())
                        {
                            result.Data.Add(email);
                        }
                    }
                }
            }

            return result;
        }
		
        /// <summary>
        /// Removes each matched user's HR and Payslips links and then deletes the person, using the
        /// same manager-group lookups as AddCakeUsers. Emails with no matching user are skipped.
        /// Data collects the processed emails while the log stays successful.
        /// </summary>
        public IResult<List<string>> DeleteCakeUsers(List<string> emailAddresses)
        {
            var result = new Result<List<string>>() { Data = new List<string>() };

            var company = ExportDocumentsDataProxy.GetCompany();
            var operations = new BearerTokenHelpers(Token, Profiler);
            var bearerToken = operations.CreateBearerToken(company.CompanyUid, result.Validation);
            if (result.Fail())
            {
                return result;
            }

            var cakeService = new CakeService(result.Validation, company, Token, Profiler);
            var groups = cakeService.GetCakeGroups(company.CompanyUidForService, bearerToken);

            var hrGroups = groups?.Hr;
            if (hrGroups == null)
            {
                result.Validation.Add(new ValidationResult()
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Unable to find HR information",
                    DebugInformation = "Cannot find the HR Managers permission group"
                });
                return result;
            }

            var hrGroup = hrGroups.Permissions.FirstOrDefault(x => x.Application == "HR" && x.GroupName.Equals("manager", StringComparison.InvariantCultureIgnoreCase));
            if (hrGroup == null)
            {
                result.Validation.Add(new ValidationResult()
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Unable to find HR information",
                    DebugInformation = "Cannot find the HR Managers permission group"
                });
                return result;
            }

            var payslipGroups = groups?.Payslips;
            if (payslipGroups == null)
            {
                result.Validation.Add(new ValidationResult()
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Unable to find Payslips information",
                    DebugInformation = "Cannot find the Payslips Managers permission group"
                });
                return result;
            }

            var payslipGroup = payslipGroups.Permissions.FirstOrDefault(x => x.Application == "PAYSLIPS" && x.GroupName.Equals("manager", StringComparison.InvariantCultureIgnoreCase));
            if (payslipGroup == null)
            {
                result.Validation.Add(new ValidationResult()
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Unable to find Payslips information",
                    DebugInformation = "Cannot find the Payslips Managers permission group"
                });
                return result;
            }

            var currentUsers = cakeService.GetAllUsers(company.CompanyUidForService, bearerToken);
			
			// Cake API does not allow a user to remove themselves, so return an error in such situations
            if (currentUsers != null && currentUsers.Count() < 2 && emailAddresses.Any())
            {
                // With fewer than two users on the account, every requested email is returned in
                // Data alongside the error. A single user and one requested email therefore gives
                // Data holding that one email and no deletions.
                result.Data.AddRange(emailAddresses);
                result.Validation.Add(new ValidationResult()
                {
                    ResultType = ValidationResultType.Error,
                    Description = "We were unable to delete the user from Online Services",
                    DebugInformation = "An active user cannot delete their own Sage account from Online Services"
                });
                return result;
            }		

            foreach (var email in emailAddresses)
            {
                if (result.Fail())
                {
                    return result;
                }

                var deletedUser = currentUsers.FirstOrDefault(x => x.EmailAddress.Equals(email, StringComparison.InvariantCultureIgnoreCase));
                if (deletedUser != null)
                {
                    if (deletedUser.IsCakeUser && !string.IsNullOrEmpty(deletedUser.UUID))
                    {
                        cakeService.RemoveCakeAssociation(company.CompanyUidForService, bearerToken, email, hrGroup.Id.ToString(), deletedUser.UUID);
                    }

                    if (deletedUser.IsPayslipsUser && !string.IsNullOrEmpty(deletedUser.UUID))
                    {
                        cakeService.RemoveCakeAssociation(company.CompanyUidForService, bearerToken, email, payslipGroup.Id.ToString(), deletedUser.UUID);
                    }

                    // DeletePerson runs for every matched user after the link removals, whether or
                    // not either link existed.
                    cakeService.DeletePerson(company.CompanyUidForService, bearerToken, deletedUser.UUID);

                    if (result.Success())
                    {
                        result.Data.Add(email);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Clears the stored cloud id token through ConnectCommand for the company uid; the result
        /// holds only what the command logs.
        /// </summary>
        public async Task<IResult> LogoutFromCloudId()
        {
            var result = new Result();

            var company = ExportDocumentsDataProxy.GetCompany();
            var cloudIdCommand = new ConnectCommand(result.Validation, Token, Profiler, company.CompanyUid);
            await cloudIdCommand.ClearToken();

            return result;
        }

        /// <summary>
        /// Derives the Cake setup status from the remote subdomain lookup. A non-empty subdomain
        /// means Completed, which is written only when the stored status is Started. A failed
        /// lookup writes Errored and returns the lookup's log. A successful lookup with an empty
        /// subdomain reports Started without writing anything.
        /// </summary>
        public IResult<Enums.CakeSetupStatus> UpdateStatus(CommandOperation operation)
        {
            var result = new Result<Enums.CakeSetupStatus>();
            var company = ExportDocumentsDataProxy.GetCompany();
            var associationResult = GetCakeCompanyInfo(company);
            if (associationResult.Success() && !string.IsNullOrEmpty(associationResult.Data))
            {
                if (company.CakeSetupStatus == (int)Enums.CakeSetupStatus.Started)
                {
                    Transaction.Command(operation, result.Validation, scope =>
                    {
                        company.CakeSetupStatus = (int)Enums.CakeSetupStatus.Completed;
                        scope.State.UnitOfWork.Update(company);
                        scope.Completed();
                    });
                }
                result.Data = Enums.CakeSetupStatus.Completed;
            }
            else if (!associationResult.Success())
            {
                Transaction.Command(operation, result.Validation, scope =>
                {
                    company.CakeSetupStatus = (int)Enums.CakeSetupStatus.Errored;
                    scope.State.UnitOfWork.Update(company);
                    scope.Completed();
                });
                result.Data = Enums.CakeSetupStatus.Errored;
                result.Validation = associationResult.Validation;
            }
            else if (associationResult.Success())
            {
                result.Data = Enums.CakeSetupStatus.Started;
            }
            return result;
        }

        /// <summary>
        /// Explicit ICakeServiceOperations version that opens the Cake portal URL formatted with
        /// the company's subdomain. It does nothing when the lookup fails or returns null.
        /// </summary>
        IResult ICakeServiceOperations.LaunchEmployerPortal()
        {
            var result = new Result();
            var company = ExportDocumentsDataProxy.GetCompany();
            var associationResult = GetCakeCompanyInfo(company); 

            if (associationResult.Success() && associationResult.Data != null)
            {
                var employerPortalSyncUri = new ManagementConsoleUri
                {
                    url = string.Format(RuntimeSettings.Instance.CakePortalUrl, associationResult.Data)
                };
                employerPortalSyncUri.BrowseTo(result.Validation, ValidationError.LaunchBrowserFailed);
                return result;
            }
            return result;
        }

        /// <summary>
        /// Shared by UpdateStatus and the Cake LaunchEmployerPortal. It creates the bearer token
        /// and, unless that logged a failure, asks CakeService for the subdomain of
        /// CompanyUidForService.
        /// </summary>
        private IResult<string> GetCakeCompanyInfo(Company company)
        {
            var result = new Result<string>();
            var cakeService = new CakeService(result.Validation, company, Token, Profiler);
            var operations = new BearerTokenHelpers(Token, Profiler);
            var bearerToken = operations.CreateBearerToken(company.CompanyUid, result.Validation);
            if (result.Fail())
            {
                return result;
            }
            result.Data = cakeService.GetCakeSubdomain(company.CompanyUidForService, bearerToken);
            return result;
        }
        #endregion

        #region OnlineServicesCommon

        /// <summary>
        /// Gets the company details.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <returns></returns>
        public IResult<CompanyDTO> GetCompanyDetails(CommandOperation operation)
        {
            // Copies the company name, process period, each online-service setup flag and the Cake
            // status into a CompanyDTO. The stored integer status is cast directly to the enum.
            // Data stays null when no company is found.
            var result = new Result<CompanyDTO>();

            Transaction.Query(result.Validation, scope =>
            {
                var company = ExportDocumentsDataProxy.GetCompany();
                if (company != null)
                {
                    result.Data = new CompanyDTO()
                    {
                        CompanyName = company.Name,
                        Telephone = company.Telephone,
                        CurrentProcessDate = company.CurrentProcessDate,
                        CurrentTaxMonth = company.CurrentTaxMonth,
                        CurrentTaxWeek = company.CurrentTaxWeek,
                        OnlineReportsSetup = company.OnlineReportsSetup,
                        OnlineDocumentsSetup = company.OnlineDocumentsSetup,
                        OnlineTimesheetsSetup = company.OnlineTimesheetsSetup,
                        CakeSetupStatus = (Enums.CakeSetupStatus)company.CakeSetupStatus,
                        IsSetupForOnlineServices = company.IsSetupForOnlineServices,
                        OnlineStartersSetup = company.OnlineStartersSetup
                    };
                }
            });

            return result;
        }

        /// <summary>
        /// Gets the Tax Year Start date.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <returns></returns>
        public IResult<DateTime?> GetTaxYearStartDate(CommandOperation operation)
        {
            // Leaves Data null when the company has no current process date; otherwise
            // DateCalculator gives the start of the tax year containing that date.
            var result = new Result<DateTime?>();

            Transaction.Query(result.Validation, scope =>
            {
                var company = ExportDocumentsDataProxy.GetCompany();
                if (company.CurrentProcessDate != null)
                {
                    var dateCalculatorService = new DateCalculator();
                    result.Data = dateCalculatorService.YearStartDateForDate((DateTime) company.CurrentProcessDate);
                }
            });

            return result;
        }

        #endregion

        #region OnlineReports

        /// <summary>
        /// Sets the online reports setup status for the company
        /// </summary>
        /// <param name="isSetup">bool value whether online reports has been setup?</param>
        /// <param name="operation">The operation.</param>
        /// <returns></returns>
        public IResult SetOnlineReportsSetup(bool isSetup, CommandOperation operation)
        {
            // Each of these setters loads the company in a command scope, changes one flag and
            // completes. The four Online* flags also decide CompanyIsRegistered.
            var result = new Result();

            Transaction.Command(operation, result.Validation, scope =>
            {
                var company = ExportDocumentsDataProxy.GetCompany();
                company.OnlineReportsSetup = isSetup;
                scope.State.UnitOfWork.Update(company);
                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Sets the online documents setup status for the company
        /// </summary>
        /// <param name="isSetup">bool value whether online documents has been setup?</param>
        /// <param name="operation">The operation.</param>
        /// <returns></returns>
        public IResult SetOnlineDocumentsSetup(bool isSetup, CommandOperation operation)
        {
            var result = new Result();

            Transaction.Command(operation, result.Validation, scope =>
            {
                var company = ExportDocumentsDataProxy.GetCompany();
                company.OnlineDocumentsSetup = isSetup;
                scope.State.UnitOfWork.Update(company);
                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Sets the online timesheets setup status for the company
        /// </summary>
        /// <param name="isSetup">bool value whether online timesheets has been setup?</param>
        /// <param name="operation">The operation.</param>
        /// <returns></returns>
        public IResult SetOnlineTimeSheetsSetup(bool isSetup, CommandOperation operation)
        {
            var result = new Result();

            Transaction.Command(operation, result.Validation, scope =>
            {
                var company = ExportDocumentsDataProxy.GetCompany();
                company.OnlineTimesheetsSetup = isSetup;
                scope.State.UnitOfWork.Update(company);
                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Sets the online starters setup status for the company
        /// </summary>
        /// <param name="isSetup">bool value whether online starters has been setup?</param>
        /// <param name="operation">The operation.</param>
        /// <returns></returns>
        public IResult SetOnlineStartersSetup(bool isSetup, CommandOperation operation)
        {
            var result = new Result();

            Transaction.Command(operation, result.Validation, scope =>
            {
                var company = ExportDocumentsDataProxy.GetCompany();
                company.OnlineStartersSetup = isSetup;
                scope.State.UnitOfWork.Update(company);
                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Sets the registration status required for some upload communication with ESS
        /// </summary>
        /// <param name="status">the status required to be set</param>
        /// <param name="operation">The operation.</param>
        /// <returns></returns>
        public IResult SetCakeRegistrationStatus(Enums.CakeSetupStatus status, CommandOperation operation)
        {
            // Writes the enum's integer value to CakeSetupStatus, the same field that UpdateStatus
            // and RegisterCakeCompany change.
            var result = new Result();

            Transaction.Command(operation, result.Validation, scope =>
            {
                var company = ExportDocumentsDataProxy.GetCompany();
                company.CakeSetupStatus = (int)status;
                scope.State.UnitOfWork.Update(company);
                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Lists historical employees who use online reports with a non-blank email and have at
        /// least one summary update between query.Start and query.End. Each entry carries cost
        /// centre and department names and a payslip count. A null query or a missing Start adds an
        /// error and returns the empty collection.
        /// </summary>
        public IResult<HistoricalPayslipsEmployeeCollection> HistoricalPayslipsEmployees(HistoricalPayslipsQuery query)
        {
            var result = new Result<HistoricalPayslipsEmployeeCollection> { Data = new HistoricalPayslipsEmployeeCollection() { Employees = new List<HistoricalPayslipsEmployeeDTO>() } };
            if (query == null)
            {
                result.Validation.Add(new ValidationResultClientImpl { Description = "Query not supplied" });
                return result;
            }
            if (query.Start == null)
            {
                result.Validation.Add(new ValidationResultClientImpl { Description = "Start date not supplied" });
                return result;
            }

            Transaction.Query(result.Validation, scope =>
            {
                var company = ExportDocumentsDataProxy.GetCompany();

                var employees = company.Navigation.HistoricalEmployees(query.IncludeLeavers).ToList();
                if (employees != null)
                {
                    var empRefs = employees.Select(e => e.TypedUID.Reference).ToArray();

                    ICollection<EmployeeOnlineReportsSettings> employeesOnlineReportsSettings = null;
                    // Up to RuntimeSettings.Instance.MaxHistoricReferences employees, settings are
                    // queried by reference. Above that, all settings are loaded and filtered in
                    // memory: with a limit of 100, 80 employees use the reference query and 150
                    // use the full load.
                    if (employees.Count() <= RuntimeSettings.Instance.MaxHistoricReferences)
                    {
                        employeesOnlineReportsSettings = company.Navigation.EmployeeOnlineReportsSettings(employees.Select(e => e.TypedUID.Reference).ToArray());
                    }
                    else
                    {
                        employeesOnlineReportsSettings = company.Navigation.EmployeeOnlineReportsSettings().Where(eops => (empRefs.Contains(eops.TypedUID.Reference))).ToArray();
                    }
                    
                    if (employeesOnlineReportsSettings != null)
                    {
                        //remove any employees without a setup email address
                        foreach (var empSettings in employeesOnlineReportsSettings.Where(e => !e.UseOnlineReports || string.IsNullOrEmpty(e.OnlinePayslipsEmailAddress) || string.IsNullOrEmpty(e.OnlinePayslipsEmailAddress.Trim())))
                        {
                            // Removal is driven by settings rows, so an employee with no settings
                            // row at all stays in the list.
                            var employeeRec = employees.FirstOrDefault(e => e.TypedUID.Reference == empSettings.TypedUID.Reference);
                            if (employeeRec != null)
                                employees.Remove(employeeRec);
                        }
                    }
                    // Updates are fetched only for employees that passed the filter, from Start up
                    // to the optional End.
                    var updates = company.Navigation.SummaryEmployeeUpdates(employees.Select(e => e.TypedUID.Reference).ToArray(), query.Start.Value, query.End);
                    var cc = company.Navigation.CostCentres();
                    var dept = company.Navigation.Departments();

                    // Missing lookup lists become empty lists, so the name lookups below simply
                    // find nothing.
                    if (cc == null)
                    {
                        cc = new List<CostCentre>();
                    }
                    if (dept == null)
                    {
                        dept = new List<Department>();
                    }

                    foreach (var employee in employees)
                    {
                        var dto = ProjectionMapper.Map(employee, company.CurrentProcessDate);
                        if (employee.CostCentre != null)
                        {
                            // Names are resolved by UID equality. An id with no matching cost
                            // centre or department leaves the value that ProjectionMapper set.
                            var extensionCostCentre = cc.FirstOrDefault(c => c.UID.Equals(employee.CostCentre));
                            if (extensionCostCentre != null)
                            {
                                dto.CostCentre = extensionCostCentre.Name;
                            }
                        }

                        if (employee.Department != null)
                        {
                            var extensionDepartment = dept.FirstOrDefault(c => c.UID.Equals(employee.Department));
                            if (extensionDepartment != null)
                            {
                                dto.Department = extensionDepartment.DepartmentName;
                            }
                        }
                        

                        // An employee is added only when at least one update belongs to them, and
                        // that count becomes NumberOfPayslips, so three matching updates give 3.
                        // When updates is null or empty, no employee is returned.
                        if (updates != null && updates.Any())
                        {
                            int count = updates.Count(u => u.TypedUID.EmployeeReference == employee.TypedUID.Reference);

                            if (count > 0)
                            {
                                dto.NumberOfPayslips = count;
                                result.Data.Employees.Add(dto);
                            }
                        }
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// Returns a fixed list of seven tokens for choosing an email format. TranslateEmailFormat
        /// also understands further tokens, such as [Postcode] and [NINumber], that are not offered
        /// here.
        /// </summary>
        public IResult<ICollection<OnlineReportsEmailFormatSpecifiersDTO>> GetPayslipsEmailFormatSpecifiers()
        {
            return new Result<ICollection<OnlineReportsEmailFormatSpecifiersDTO>>()
            {
                Data = new List<OnlineReportsEmailFormatSpecifiersDTO>
                {
                     new OnlineReportsEmailFormatSpecifiersDTO { Category = "Personal", Description = "Employee Reference", FormatSpecifier = "[EmployeeReference]" },
                     new OnlineReportsEmailFormatSpecifiersDTO { Category = "Personal", Description = "Title", FormatSpecifier = "[Title]" },
                     new OnlineReportsEmailFormatSpecifiersDTO { Category = "Personal", Description = "Initials", FormatSpecifier = "[Initials]" },
                     new OnlineReportsEmailFormatSpecifiersDTO { Category = "Personal", Description = "Forename", FormatSpecifier = "[Forename]" },
                     new OnlineReportsEmailFormatSpecifiersDTO { Category = "Personal", Description = "Surname", FormatSpecifier = "[Surname]" },
                     new OnlineReportsEmailFormatSpecifiersDTO { Category = "Personal", Description = "Date Of Birth", FormatSpecifier = "[DateOfBirth]" },
                     new OnlineReportsEmailFormatSpecifiersDTO { Category = "Employment", Description = "Works Number", FormatSpecifier = "[WorksNumber]" },
                 }
            };
        }

        /// <summary>
        /// Gets the P60 enabled employees.
        /// </summary>
        /// <param name="reference">The references.</param>
        /// <param name="TaxYearEndDate">the Tax Year end date</param>
        /// <returns></returns>
        public IResult<ICollection<OnlineReportsEmployeeDTO>> GetOnlineP60Employees(int[] reference, DateTime TaxYearEndDate)
        {
            // Returns P60 candidates among the given references: employees still employed at the
            // tax year end, with at least one historical pay-by-net record in that tax year, and
            // with UseOnlineReports set. A default TaxYearEndDate falls back to the company's
            // current process date. With no process date the list stays empty.
            var result = new Result<ICollection<OnlineReportsEmployeeDTO>> { Data = new List<OnlineReportsEmployeeDTO>() };

            Transaction.Query(result.Validation, scope =>
            {
                var company = ExportDocumentsDataProxy.GetCompany();

                //Set tax year end date if not specified
                if (TaxYearEndDate == default(DateTime))
                {
                    if (company.CurrentProcessDate == null)
                        return;
                    else
                        TaxYearEndDate = (DateTime)company.CurrentProcessDate;
                }

                var dateCalculatorService = new DateCalculator();
                // Any date inside the tax year works as input, because DateCalculator derives both
                // bounds from it.
                var endTaxYear = dateCalculatorService.YearEndDateForDate(TaxYearEndDate);
                var startTaxYear = dateCalculatorService.YearStartDateForDate(TaxYearEndDate);

                // An employee is kept when WorkEndDate is null or on or after the year end, so
                // anyone who left before the year end is excluded.
                var employees = company.Navigation.PayslipsSetupEmployees(reference).Where(x => x.WorkEndDate == null || x.WorkEndDate >= endTaxYear);

                if (!employees.Any())
                    return;

                var employeesOnlineReportsSettings = company.Navigation.EmployeeOnlineReportsSettings(reference);
                var departments = company.Navigation.Departments();
                var costCentres = company.Navigation.CostCentres();

                var employeeReferences = employees.Select(e => e.TypedUID.Reference).ToArray();
                var historicalPayByNet = ExportDocumentsDataProxy.GetHistoricalPayByNetDetails(employeeReferences, startTaxYear, endTaxYear);

                // Keeps only employees with at least one pay-by-net row between the year start and
                // the year end.
                foreach (var employee in employees.Where(x => historicalPayByNet.Any(y => y.TypedUID.EmployeeReference == x.TypedUID.Reference)))
                {
                    var employeeOnlineReportsSettings = employeesOnlineReportsSettings.
                        FirstOrDefault(pTemp => pTemp.TypedUID.Reference == employee.TypedUID.Reference);

                    if (employeeOnlineReportsSettings != null && employeeOnlineReportsSettings.UseOnlineReports)
                    {
                        var p = ProjectionMapper.Map(employee, employeeOnlineReportsSettings, departments, costCentres);
                        result.Data.Add(p);
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// Gets the online reports employees.
        /// </summary>
        /// <param name="reference">The references.</param>
        /// <param name="usePersonalEmailIfNoOnlinePayslipEmail">Whether to fall back to the personal email address</param>
        /// <returns></returns>
        public IResult<ICollection<OnlineReportsEmployeeDTO>> GetOnlineReportsEmployees(int[] reference, bool usePersonalEmailIfNoOnlinePayslipEmail = false)
        {
            // Maps every payslips-setup employee among the references, passing the matching
            // settings row, or null when there is none. ProjectionMapper falls back to the
            // personal email when the flag asks for it.
            var result = new Result<ICollection<OnlineReportsEmployeeDTO>> { Data = new List<OnlineReportsEmployeeDTO>() };

            Transaction.Query(result.Validation, scope =>
            {
                var company = ExportDocumentsDataProxy.GetCompany();
                var employees = company.Navigation.PayslipsSetupEmployees(reference);
                var employeesOnlineReportsSettings = company.Navigation.EmployeeOnlineReportsSettings(reference);
                var departments = company.Navigation.Departments();
                var costCentres = company.Navigation.CostCentres();

                foreach (var employee in employees)
                {
                    var employeeOnlineReportsSettings = employeesOnlineReportsSettings.
                        FirstOrDefault(pTemp => pTemp.TypedUID.Reference == employee.TypedUID.Reference);

                    var p = ProjectionMapper.Map(employee, employeeOnlineReportsSettings, departments, costCentres, usePersonalEmailIfNoOnlinePayslipEmail);
                    result.Data.Add(p);
                }
            });

            return result;
        }

        /// <summary>
        /// Fills or overwrites email addresses on the given DTOs in place and returns the same
        /// collection. Whether the format contains tokens is checked once for all employees, and it
        /// counts only when both '[' and ']' appear. Runs outside any transaction.
        /// </summary>
        public ICollection<OnlineReportsEmployeeDTO> UpdateOnlineReportsEmployeeEmailAddresses(ICollection<OnlineReportsEmployeeDTO> employees, string emailFormat, bool replace)
        {
            var company = ExportDocumentsDataProxy.GetCompany();
            var emailFormatContainsSubstitutions = emailFormat.Contains("[") && emailFormat.Contains("]");
            var employeeEmailDetails = company.Navigation.EmployeeEmailFormatDetails(employees.Select(e => e.Reference).ToArray());

            foreach (var item in employees)
            {
                AddEmailToDTO(item, emailFormat, replace, emailFormatContainsSubstitutions, employeeEmailDetails);
            }
            return employees;
        }

        /// <summary>
        /// Computes addresses through the string overload of GetOnlineReportsEmployees and copies
        /// each one back to the EmailEmployeeDTO with the same Reference. DTOs for employees that
        /// are not payslips-setup keep their address. A failed lookup leaves every address
        /// unchanged.
        /// </summary>
        public ICollection<EmailEmployeeDTO> UpdateEmployeeEmailAddresses(ICollection<EmailEmployeeDTO> employees, string emailFormat, bool replace)
        {
            if(employees != null)
            {
                var references = employees.Select(e => e.Reference).ToArray();
                var payslipEmployeesResult = GetOnlineReportsEmployees(references, emailFormat, replace);
                if (payslipEmployeesResult.Validation != null && payslipEmployeesResult.Validation.Succeeded)
                {
                    foreach (var payslipEmployee in payslipEmployeesResult.Data)
                    {
                        var emailEmployee = employees.First(e => e.Reference == payslipEmployee.Reference);
                        if (emailEmployee != null)
                        {
                            emailEmployee.EmailAddress = payslipEmployee.EmailAddress;
                        }
                    }
                }
            }
            return employees;
        }

        /// <summary>
        /// Like the other overload, but it then applies EmailFormat to each mapped DTO; Override is
        /// passed on as AddEmailToDTO's replace flag.
        /// </summary>
        public IResult<ICollection<OnlineReportsEmployeeDTO>> GetOnlineReportsEmployees(int[] reference, string EmailFormat, bool Override)
        {
            var result = new Result<ICollection<OnlineReportsEmployeeDTO>> { Data = new List<OnlineReportsEmployeeDTO>() };

            Transaction.Query(result.Validation, scope =>
            {
                var company = ExportDocumentsDataProxy.GetCompany();
                var employees = company.Navigation.PayslipsSetupEmployees(reference);
                var employeeEmailDetails = company.Navigation.EmployeeEmailFormatDetails(reference);
                var employeesOnlineReportsSettings = company.Navigation.EmployeeOnlineReportsSettings(reference);
                var emailFormatContainsSubstitutions = EmailFormat.Contains("[") && EmailFormat.Contains("]"); 
                var departments = company.Navigation.Departments();
                var costCentres = company.Navigation.CostCentres();

                foreach (var employee in employees)
                {
                    var employeeOnlineReportsSettings = employeesOnlineReportsSettings.
                        FirstOrDefault(pTemp => pTemp.TypedUID.Reference == employee.TypedUID.Reference);

                    var p = ProjectionMapper.Map(employee, employeeOnlineReportsSettings, departments, costCentres);
                    AddEmailToDTO(p, EmailFormat, Override, emailFormatContainsSubstitutions, employeeEmailDetails);
                    result.Data.Add(p);
                }
            });

            return result;
        }

        /// <summary>
        /// Saves each DTO's ReceiveOnlineReports and EmailAddress onto its settings row in one
        /// command. Every DTO needs an existing settings row for its Reference.
        /// </summary>
        public IResult UpdateOnlineReportsEmployees(
            CommandOperation operation,
            ICollection<OnlineReportsEmployeeDTO> employees
            )
        {
            var result = new Result();

            // A deferred query over employees, turned into an array by ToArray inside the scope.
            var references = employees.Select(emp => emp.Reference);

            Transaction.Command(operation, result.Validation, scope =>
            {
                var company = ExportDocumentsDataProxy.GetCompany();

                ICollection<EmployeeOnlineReportsSettings> employeeOnlineReportsSettings
                    = company.Navigation.EmployeeOnlineReportsSettings(references.ToArray());

                foreach (var emp in employees)
                {
                    EmployeeOnlineReportsSettings settings = employeeOnlineReportsSettings
                        .FirstOrDefault(pTemp => pTemp.TypedUID.Reference == emp.Reference);

                    settings.UseOnlineReports = emp.ReceiveOnlineReports;
                    settings.OnlinePayslipsEmailAddress = emp.EmailAddress;
                   
                    scope.State.UnitOfWork.Update(settings);
                }

                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// A null value becomes empty, so a token whose field is missing is removed rather than
        /// left in the text. Every occurrence of the token is replaced.
        /// </summary>
        private void SafeReplace(StringBuilder replaceString, string searchTerm, string value)
        {
            if (value == null)
                value = string.Empty;
            replaceString.Replace(searchTerm, value);
        }

        /// <summary>
        /// Gets the payslips figures requested
        /// </summary>
        /// <param name="reference">The references.</param>
        /// <returns></returns>
        public IResult<ICollection<PayslipSummaryDTO>> GetPayslipSummaryFigures(int[] reference)
        {
            // Returns summaries only for employees that have current payslip figures and a
            // settings row with UseOnlineReports set. Others are skipped without a log entry.
            var result = new Result<ICollection<PayslipSummaryDTO>> { Data = new List<PayslipSummaryDTO>() };

            Transaction.Query(result.Validation, scope =>
            {
                var company = ExportDocumentsDataProxy.GetCompany();
                var employees = company.Navigation.PayslipsSetupEmployees(reference);
                var summaryFigures = company.Navigation.GetCurrentPayslipFigures(reference);
                var employeesOnlineReportsSettings = company.Navigation.EmployeeOnlineReportsSettings(reference);
               
                foreach (var employee in employees)
                {
                    var summary = summaryFigures.FirstOrDefault(s => s.TypedUID.Reference == employee.TypedUID.Reference);
                    if (summary != null)
                    {
                        var employeeOnlineReportsSettings = employeesOnlineReportsSettings.
                            FirstOrDefault(e => e.TypedUID.Reference == employee.TypedUID.Reference);

                        if (employeeOnlineReportsSettings != null &&
                            (employeeOnlineReportsSettings.UseOnlineReports))
                        {
                            var p = ProjectionMapper.Map(employee, summary);
                            result.Data.Add(p);
                        }
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// Translates the emailformat
        /// </summary>
        /// <param name="emailFormat">The email format</param>
        /// <param name="employee">The employee object used for translation</param>
        /// <returns></returns>
        private string TranslateEmailFormat(string emailFormat, EmployeeEmailFormatDetails employee)
        {
            // Formats without both brackets pass straight through. Each known token is replaced
            // wherever it appears, and unknown tokens stay as literal text. "[Forename].[Surname]"
            // with forename A and surname B gives "A.B"; with a null surname it gives "A.".
            if (!emailFormat.Contains("[") || !emailFormat.Contains("]"))
                return emailFormat;

            var replaceString = new StringBuilder(emailFormat);

            if (emailFormat.Contains("[EmployeeReference]"))
                SafeReplace(replaceString, "[EmployeeReference]", employee.TypedUID.Reference.ToString());

            if (emailFormat.Contains("[Surname]"))
                SafeReplace(replaceString, "[Surname]", employee.Surname);

            if (emailFormat.Contains("[Forename]"))
                SafeReplace(replaceString, "[Forename]", employee.Forename);

            if (emailFormat.Contains("[Title]"))
                SafeReplace(replaceString, "[Title]", employee.Title);

            if (emailFormat.Contains("[Initials]"))
                SafeReplace(replaceString, "[Initials]", employee.Initials);

            if (emailFormat.Contains("[Address1]"))
                SafeReplace(replaceString, "[Address1]", employee.Address.Line1);

            if (emailFormat.Contains("[Address2]"))
                SafeReplace(replaceString, "[Address2]", employee.Address.Line2);

            if (emailFormat.Contains("[Address3]"))
                SafeReplace(replaceString, "[Address3]", employee.Address.Line3);

            if (emailFormat.Contains("[Address4]"))
                SafeReplace(replaceString, "[Address4]", employee.Address.Line4);

            if (emailFormat.Contains("[Address5]"))
                SafeReplace(replaceString, "[Address5]", employee.Address.Line5);

            if (emailFormat.Contains("[Postcode]"))
                SafeReplace(replaceString, "[Postcode]", employee.Address.Postcode);

            if (emailFormat.Contains("[Sex]"))
                SafeReplace(replaceString, "[Sex]", employee.Gender.ToString());

            // Date of birth goes through StringHelpers.Convert, while the other date tokens below
            // use DateTime.ToString with the current culture.
            if (emailFormat.Contains("[DateOfBirth]"))
                SafeReplace(replaceString, "[DateOfBirth]", StringHelpers.Convert(employee.DateOfBirth));
          
            if (emailFormat.Contains("[TaxCode]"))
                SafeReplace(replaceString, "[TaxCode]", employee.TaxCode);

            if (emailFormat.Contains("[NICategory]"))
                SafeReplace(replaceString, "[NICategory]", employee.NICategory.ToString());

            if (emailFormat.Contains("[NINumber]"))
                SafeReplace(replaceString, "[NINumber]", employee.NINumber);

            if (emailFormat.Contains("[WorksNumber]"))
                SafeReplace(replaceString, "[WorksNumber]", employee.WorksNumber);

            if (emailFormat.Contains("[StartDate]"))
                SafeReplace(replaceString, "[StartDate]", employee.WorkStartDate != null ? employee.WorkStartDate.Value.ToString() : string.Empty);

            if (emailFormat.Contains("[EndDate]"))
                SafeReplace(replaceString, "[EndDate]", employee.WorkEndDate != null ? employee.WorkEndDate.Value.ToString() : string.Empty);

            if (emailFormat.Contains("[DirectorStatus]"))
                SafeReplace(replaceString, "[DirectorStatus]", employee.DirectorStatus.ToString());

            if (emailFormat.Contains("[PaymentMethod]"))
                SafeReplace(replaceString, "[PaymentMethod]", employee.PaymentMethod.ToString());

            if (emailFormat.Contains("[PensionableAnnualSalary]"))
                SafeReplace(replaceString, "[PensionableAnnualSalary]", employee.PensionableSalary != null ? employee.PensionableSalary.Value.ToString() : string.Empty);

            if (emailFormat.Contains("[EmergencyContact]"))
                SafeReplace(replaceString, "[EmergencyContact]", employee.EmergencyContact);

            if (emailFormat.Contains("[Telephone]"))
                SafeReplace(replaceString, "[Telephone]", employee.ContactTelephone);

            // [Email] is replaced only when EPayslip exists; otherwise the token stays in the
            // result literally.
            if (emailFormat.Contains("[Email]") && employee.EPayslip != null)
                SafeReplace(replaceString, "[Email]", employee.EPayslip.DeliveryEmailAddress);

            if (emailFormat.Contains("[MaritalStatus]"))
                SafeReplace(replaceString, "[MaritalStatus]", employee.MaritalStatus.ToString());

            if (emailFormat.Contains("[LoanStartDate]"))
                SafeReplace(replaceString, "[LoanStartDate]", employee.StudentLoanFromDate != null ? employee.StudentLoanFromDate.Value.ToString() : string.Empty);

            if (emailFormat.Contains("[LoanEndDate]"))
                SafeReplace(replaceString, "[LoanEndDate]", employee.StudentLoanToDate != null ? employee.StudentLoanToDate.Value.ToString() : string.Empty);

            if (emailFormat.Contains("[Status]"))
                SafeReplace(replaceString, "[Status]", employee.PayStatus.ToString());

            if (emailFormat.Contains("[EmergencyContactRelationship]"))
                SafeReplace(replaceString, "[EmergencyContactRelationship]", employee.Relationship);

            if (emailFormat.Contains("[EmergencyContactTelephoneNumber]"))
                SafeReplace(replaceString, "[EmergencyContactTelephoneNumber]", employee.EmergencyContactDetails != null ? employee.EmergencyContactDetails.Telephone : string.Empty);

            return replaceString.ToString();
        }


        /// <summary>
        /// Add email addresses to DTO
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="emailFormat"></param>
        /// <param name="replace"></param>
        /// <param name="emailFormatContainsSubstitutions"></param>
        /// <param name="employeeEmailDetails"></param>
        private void AddEmailToDTO(OnlineReportsEmployeeDTO dto, string emailFormat, bool replace, bool emailFormatContainsSubstitutions, ICollection<EmployeeEmailFormatDetails> employeeEmailDetails)
        {
            // The non-short-circuit | binds tighter than &&, so the test is: format not empty AND
            // (address empty OR replace). With replace false an existing address is kept, with
            // replace true it is overwritten, and an empty format never changes anything.
            if (!string.IsNullOrEmpty(emailFormat) && string.IsNullOrEmpty(dto.EmailAddress) | replace)
            {
                // Without tokens the format itself becomes the address, so every employee receives
                // the same value.
                if (emailFormatContainsSubstitutions)
                    dto.EmailAddress = TranslateEmailFormat(emailFormat, employeeEmailDetails.FirstOrDefault(pTemp => pTemp.TypedUID.Reference == dto.Reference));
                else
                    dto.EmailAddress = emailFormat;
            }
        }
        #endregion

        #region OnlineEmployees

        /// <summary>
        /// Each of these employee operations builds a fresh EmployeeImplementation over this
        /// service's dependencies and returns its result unchanged.
        /// </summary>
        public IResult InsertOrUpdateEmployees(InsertOrUpdateEmployeesDto dto)
        {

            var employeeOperation = new EmployeeImplementation(ExternalServiceProvider, Token, Transaction, ExportDocumentsDataProxy, Profiler, AbstractManager);
            // Passes a null bearer token and false for the flag that UploadCurrentPayslips sets to
            // true when Cake is used.
            return employeeOperation.InsertOrUpdateEmployees(dto.EmployeesToInsertOrUpdate, null, false, dto.EssService);
        }
        
        public IResult RemoveServiceEmployees(RemoveServiceEmployeesDto dto)
        {
            var employeeOperation = new EmployeeImplementation(ExternalServiceProvider, Token, Transaction, ExportDocumentsDataProxy, Profiler, AbstractManager);
            return employeeOperation.RemoveServiceEmployees(dto.EmployeeReferences, dto.EssService);
        }

        public IResult<IList<ServiceEmployeesDto>> GetServiceEmployees(EssServices essService)
        {
            var employeeOperation = new EmployeeImplementation(ExternalServiceProvider, Token, Transaction, ExportDocumentsDataProxy, Profiler, AbstractManager);
            return employeeOperation.GetServiceEmployees(essService);
        }
        #endregion

        #region OnlineDocuments
        
        public IResult DeleteEmployees(DeleteEmployeesRequestDto dto)
        {
            var employeeOperation = new EmployeeImplementation(ExternalServiceProvider, Token, Transaction, ExportDocumentsDataProxy, Profiler, AbstractManager);
            return employeeOperation.DeleteEmployees(dto);
        }

        /// <summary>
        /// Gets the details of employee documents from the specified location
        /// </summary>
        /// <param name="employeeReference">selected employee</param>
        /// <param name="employeeFiles">The files to retrieve</param>
        /// <returns></returns>
        public IResult<IList<OnlineDocumentsSummaryDTO>> GetEmployeeDocumentDetails(int employeeReference, string[] employeeFiles)
        {
            // Validates one employee's files. The employee must be payslips-setup and must have a
            // settings row with UseOnlineReports and a non-blank email; otherwise a no-employee or
            // NotSetup error is returned. The dictionary overload performs the file checks, and
            // the settings email is then stamped on each returned row as OnlineDocsEmail.
            var result = new Result<IList<OnlineDocumentsSummaryDTO>> { Data = new List<OnlineDocumentsSummaryDTO>() };

            var company = ExportDocumentsDataProxy.GetCompany();

            var employee = company.Navigation.PayslipsSetupEmployees(new[] { employeeReference })?.FirstOrDefault(e => e.TypedUID.Reference == employeeReference);
            if (employee == null)
            {
                result.Validation.Add(new ValidationResultClientImpl { Description = "No employee to upload" });
                return result;
            }

            // Because the predicate is inside FirstOrDefault, a row that exists but is disabled or
            // has a blank email gives the same NotSetup result as no row.
            var empOnlineDocSettings = company.Navigation.EmployeeOnlineReportsSettings(new[] { employeeReference })
                .FirstOrDefault(e => e.UseOnlineReports && !string.IsNullOrWhiteSpace(e.OnlinePayslipsEmailAddress));
            if (empOnlineDocSettings == null)
            {
                result.Validation.Add(new ValidationResultClientImpl { Description = "NotSetup" });
                return result;
            }

            var employeesResults = new Dictionary<int, string[]>();
            employeesResults.Add(employeeReference, employeeFiles);
            // Uses a one-entry dictionary so the same connection and file checks apply here as for
            // batches.
            var employeeResult = GetEmployeeDocumentDetails(employeesResults);

            if (employeeResult?.Data != null && employeeResult.Data.Any())
            {
                // The Select runs only for its side effect, and ToList forces it to execute over
                // every row.
                employeeResult.Data.Select(e =>
                {
                    e.OnlineDocsEmail = empOnlineDocSettings.OnlinePayslipsEmailAddress;
                    return e;
                }).ToList();
            }
            return employeeResult;
        }

        /// <summary>
        /// Gets the details of employee documents from the specified location
        /// </summary>
        /// <param name="employeesReferences">selected employees</param>
        /// <returns></returns>
        public IResult<IList<OnlineDocumentsSummaryDTO>> GetEmployeeDocumentDetails(Dictionary<int, string[]> employeesReferences)
        {
            // Checks the connection first, then resolves employee names for the dictionary keys.
            // Each employee's selected files are validated against that employee's document
            // folder. Employees with null or empty file lists are skipped, and keys with no
            // matching employee produce nothing.
            var result = new Result<IList<OnlineDocumentsSummaryDTO>> { Data = new List<OnlineDocumentsSummaryDTO>() };

            Validate.Connection(result.Validation);
            if (result.Fail())
            {
                return result;
            }

            var company = ExportDocumentsDataProxy.GetCompany();
            var employees = company.Navigation.GetEmployeeName(employeesReferences.Select(e => e.Key).ToArray());
            if (employees == null || !employees.Any())
            {
                if(result.Validation == null)
                {
                    result.Validation = new CommandResults();
                }
                result.Validation.Add(new ValidationResultClientImpl
                {
                    Description =  "Unable to find any employees.",
                    ResultType = ValidationResultType.Error
                });

                return result;
            }

            foreach (var emp in employees)
            {
                var employeeReference = emp.TypedUID.Reference;
                var selectedFiles = employeesReferences.Where(e => e.Key == employeeReference).Select(e => e.Value).FirstOrDefault()?.ToList();
                if (selectedFiles != null && selectedFiles.Any())
                {
                    var path = EmployeeDocumentsPath(employeeReference.ToString());
                    // Each call receives the same result, so rows for all employees collect in it.
                    // The settings come from GetOnlineDocumentSettings, which returns defaults.
                    DocumentHelper.ValidateFiles(selectedFiles, path, result, GetOnlineDocumentSettings()?.Data, emp);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a new default OnlineDocumentsSettingsDTO on every call, with no lookup; each
        /// file validation in this class uses it.
        /// </summary>
        public IResult<OnlineDocumentsSettingsDTO> GetOnlineDocumentSettings()
        {

            var result = new Result<OnlineDocumentsSettingsDTO>
            {
                Data = new OnlineDocumentsSettingsDTO()
            };

            return result;
        }

        /// <summary>
        /// Registers the company for online documents
        /// </summary>
        /// <param name="dto">Register company DTO</param>
        /// <returns></returns>
        public IResult RegisterCompanyForOnlineDocuments(RegisterCompanyDto dto)
        {
            // Registers only the Docs service, reusing RegisterService's token handling.
            return RegisterService(EssServices.Docs, dto.suppressEmails);
        }

        /// <summary>
        /// Uploads a company document as an async operation
        /// </summary>
        /// <param name="dto">DTO containing document details</param>
        /// <returns>Result containing the status of the uploaded document</returns>
        public Task<Result<OnlineDocumentsSummaryDTO>> UploadCompanyDocumentAsync(OnlineDocumentsSummaryDTO dto)
        {
            // Runs the company upload on the thread pool in a fixed order: push company details,
            // mark the DTO successful, validate the DTO, the connection and the file, upload it,
            // then turn any company-update failure into a warning. Each failing step rewrites
            // Status and UploadStatus on dto and returns the same result.
            return Task.Run(async () =>
            {
                var companyResult = await UpdateCompanyAsync();

                // Status is set optimistically, so later steps only need to overwrite it when
                // something fails.
                dto.Status = OnlineDocumentsStatus.Success;
                dto.UploadStatus = "Successfully uploaded";

                var result = new Result<OnlineDocumentsSummaryDTO> { Data = dto };

                Validate.Dto(dto, result.Validation); // must be checked before accessing our dto instance members
                if (result.Fail())
                {
                    result.Data.Status = OnlineDocumentsStatus.Error;
                    result.Data.UploadStatus = "Failed to upload - " + result.Validation.FirstOrDefault()?.Description;
                    return result;
                }
                Validate.Connection(result.Validation, dto.FileNameAndExtension);
                if (result.Fail())
                {
                    result.Data.Status = OnlineDocumentsStatus.Error;
                    result.Data.UploadStatus = "Failed to upload - " + result.Validation.FirstOrDefault()?.Description;
                    return result;
                }

                var documentResult = new Result<IList<OnlineDocumentsSummaryDTO>> { Data = new List<OnlineDocumentsSummaryDTO>() { dto } };
                // File validation gets its own documentResult, and its verdict is read back from
                // dto.Status because dto is the single row in that list.
                DocumentHelper.ValidateFiles(new List<string> { dto.FullFilePath }, CompanyDocumentsPath(), documentResult, GetOnlineDocumentSettings()?.Data);
                if (dto.Status == OnlineDocumentsStatus.Error)
                {
                    //If we fail the validation above, we still continue with the upload of the rest of the files, 
                    //we can override the fail status to be a warning to prevent the file from being validated twice
                    result.Validation.Add(new ValidationResultClientImpl() { Description = $"{dto.FileNameAndExtension} - {dto.StatusSummary}", Id = 1 /* non zero to prevent the status being overridden by the add method*/ });
                    dto.Status = OnlineDocumentsStatus.Error;
                    dto.UploadStatus = dto.StatusSummary;
                    return result;
                }

                // Reached when earlier checks left a failure in result.Validation. A UserNeeded
                // entry gets a sign-in message before the first entry becomes the upload status.
                if (result.Fail())
                {
                    IValidationResult userNeeded = result.Validation.FirstOrDefault(v => v.Id == (int)ValidationError.UserNeeded);
                    if (userNeeded != null)
                    {
                        userNeeded.Description =
                            "To continue, please sign in to the Sage account that you have created.";
                    }

                    result.Data.Status = OnlineDocumentsStatus.Error;
                    result.Data.UploadStatus = "Failed to upload - " + result.Validation.FirstOrDefault()?.Description; 
                    return result;
                }

                FilesAndFoldersUpload(result, dto, CancellationToken.None);
                
                // Any entry, including a warning, marks the upload as failed. The company warning
                // is added only after this check, so it cannot flip a good upload to Error.
                if (result.Validation.Any())
                {
                    result.Data.Status = OnlineDocumentsStatus.Error;
                    result.Data.UploadStatus = "Failed to upload - " + result.Validation.FirstOrDefault()?.Description; 
                }

                // A failed company update becomes a warning only when the upload itself succeeded,
                // so a failed upload reports only its own errors.
                if (!companyResult.Validation.Succeeded && result.Validation.Succeeded)
                {
                    result.Validation.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Warning, Description = GenerateWarningMessage(companyResult.Validation.FirstOrDefault()?.Description, "Documents") });
                }

                return result;
            });
        }

        /// <summary>
        /// Uploads a collection of employee documents as an async operation
        /// </summary>
        /// <param name="dtos">Collection of DTOs containing document details</param>
        /// <param name="ct">Cancellation token for cancelling the operation</param>
        /// <returns>Result containing the status of the uploaded documents</returns>
        public Task<Result<ICollection<OnlineDocumentsSummaryDTO>>> UploadEmployeeDocumentAsync(ICollection<OnlineDocumentsSummaryDTO> dtos, CancellationToken ct)
        {
            // Uploads several employees' documents on the thread pool. It runs the company update,
            // the connection check and the bearer-token check, registers all employees for Docs in
            // one call, then validates and uploads each DTO. Cancellation is checked before
            // registration and before each DTO, and a cancelled run returns what was gathered so
            // far.
            return Task.Run(async () =>
            {
                var companyResult = await UpdateCompanyAsync();

                var result = new Result<ICollection<OnlineDocumentsSummaryDTO>> { Data = new List<OnlineDocumentsSummaryDTO>() };

                Validate.Connection(result.Validation);
                if (result.Fail())
                {
                    return result;
                }

                var company = ExportDocumentsDataProxy.GetCompany();
                var operations = new BearerTokenHelpers(Token, Profiler);
                var bearerToken = operations.CreateBearerToken(company.CompanyUid, result.Validation);
                if (result.Fail())
                {
                    // A missing sign-in is reworded for the user; other token failures are
                    // returned as they were logged.
                    IValidationResult userNeeded = result.Validation.FirstOrDefault(v => v.Id == (int)ValidationError.UserNeeded);
                    if (userNeeded != null)
                    {
                        userNeeded.Description = "To continue, please sign in to the Sage account that you have created.";
                    }

                    return result;
                }

                if (ct.IsCancellationRequested)
                {
                    HandleEmployeeDocumentUploadCancelled(result.Validation);
                    return result;
                }

                var employeeImpl = new EmployeeImplementation(ExternalServiceProvider, Token, Transaction, ExportDocumentsDataProxy, Profiler, AbstractManager);
                // All referenced employees are registered for Docs in one call using the token
                // above, and any failure stops the run before a single document is sent.
                var employeeResult = employeeImpl.InsertOrUpdateEmployees(dtos.Select(dto => dto.EmployeeReference).ToList(), bearerToken, false, EssServices.Docs);
                if (employeeResult.Fail())
                {
                    result.Validation.AddRange(employeeResult.Validation);
                    return result;
                }

                foreach (var dto in dtos)
                {
                    if (ct.IsCancellationRequested)
                    {
                        HandleEmployeeDocumentUploadCancelled(result.Validation, dto);
                        return result;
                    }

                    // Each dto is validated into its own log, so an earlier failure in the batch
                    // does not mark later dtos as failed.
                    var dtoValidation = new Result();
                    Validate.Dto(dto, dtoValidation.Validation); // must be checked before accessing our dto instance members                    
                    if (dtoValidation.Fail())
                    {
                        // The DTO's own errors are copied into the batch log, followed by a
                        // summary entry naming the employee.
                        result.Validation.AddRange(dtoValidation.Validation);
                        var validationError = dtoValidation.Validation.FirstOrDefault();
                        dto.UploadStatus = $"Failed to upload: {validationError?.Id} - {validationError?.Description}";
                        dto.Status = OnlineDocumentsStatus.Error;

                        result.Validation.Add(new ValidationResultClientImpl
                        {
                            Description = $"Invalid data for employee {dto.EmployeeReference}: {dto.Forename} {dto.Surname}",
                            Id = 1 // non zero to prevent the status being overridden by the add method
                        });

                        continue;
                    }

                    var documentResult = new Result<IList<OnlineDocumentsSummaryDTO>> { Data = new List<OnlineDocumentsSummaryDTO> { dto } };
                    var path = EmployeeDocumentsPath(dto.EmployeeReference.ToString());
                    // The DTO is marked successful and added to Data before the file checks, so
                    // files that later fail validation or upload are still returned, with Error
                    // status. DTOs that failed Validate.Dto above never reach Data.
                    dto.Status = OnlineDocumentsStatus.Success;
                    dto.UploadStatus = "Successfully uploaded";
                    result.Data.Add(dto);

                    DocumentHelper.ValidateFiles(new List<string> { dto.FullFilePath }, path, documentResult, GetOnlineDocumentSettings()?.Data);
                    result.Validation.AddRange(documentResult.Validation);
                    if (dto.Status == OnlineDocumentsStatus.Error)
                    {
                        result.Validation.Add(new ValidationResultClientImpl
                        {
                            Description = $"Invalid file for employee {dto.EmployeeReference}: {dto.Forename} {dto.Surname}",
                            Id = 1 // non zero to prevent the status being overridden by the add method                            
                        });
                        dto.Status = OnlineDocumentsStatus.Error;
                        dto.UploadStatus = dto.StatusSummary;

                        continue;
                    }

                    //Payload
                    employee employee = new employee
                    {
                        id = dto.EmployeeUuid,
                        name = dto.Forename + " " + dto.Surname,
                        email = dto.OnlineDocsEmail
                    };

                    // The upload gets its own result so its entries can be copied into the batch
                    // log without stopping the loop.
                    var fileUploadResult = new Result<OnlineDocumentsSummaryDTO> { Data = dto };
                    FilesAndFoldersUpload(fileUploadResult, dto, ct, employee);
                    result.Validation.AddRange(fileUploadResult.Validation);
                }

                if (!companyResult.Validation.Succeeded && result.Validation.Succeeded)
                {
                    result.Validation.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Warning, Description = GenerateWarningMessage(companyResult.Validation.FirstOrDefault()?.Description, "Documents") });
                }

                return result;
            });
        }

        /// <summary>
        /// Checks the connection, then validates the chosen files against the company documents
        /// folder, collecting the rows in result.
        /// </summary>
        public IResult<IList<OnlineDocumentsSummaryDTO>> ValidateCompanyDocuments(List<string> selectedFiles)
        {
            var result = new Result<IList<OnlineDocumentsSummaryDTO>> { Data = new List<OnlineDocumentsSummaryDTO>() };
            Validate.Connection(result.Validation);
            if (result.Fail())
            {
                return result;
            }

            var path = CompanyDocumentsPath();
            DocumentHelper.ValidateFiles(selectedFiles, path, result, GetOnlineDocumentSettings()?.Data);

            return result;
        }
        
        /// <summary>
        /// RuntimeSettings can swap in a mock service that works against a configured folder;
        /// otherwise the real FilesAndFoldersService is used.
        /// </summary>
        internal IFilesAndFoldersService GetFilesAndFoldersService()
        {
            return RuntimeSettings.Instance.UseMockFilesAndFolders ? new MockFilesAndFoldersService(RuntimeSettings.Instance.MockFolder) : (IFilesAndFoldersService)new FilesAndFoldersService();
        }

        /// <summary>
        /// Sends one file in four steps: create the document record, stream the file to the
        /// returned upload URL, complete the document, then poll its tracking status until it
        /// leaves Processing. Every failure sets dto.Status to Error, writes an UploadStatus naming
        /// the step, and returns. Success leaves dto as the caller set it.
        /// </summary>
        [ExcludeFromCodeCoverage]//No need to cover this method as the service is mocked via Unittests
        private void FilesAndFoldersUpload(IResult<OnlineDocumentsSummaryDTO> result, OnlineDocumentsSummaryDTO dto, CancellationToken ct, employee employee = null)
        {
            var company = ExportDocumentsDataProxy.GetCompany();
            var universalCompanyId = company.CompanyUidForService;
            var operations = new BearerTokenHelpers(Token, Profiler);
            var bearerToken = operations.CreateBearerToken(universalCompanyId, result.Validation);

            // sanitize the file name
            string sanitizedFileName = DocumentHelper.CleanseFileName(dto.FileName);

            // to prevent file naming duplicates, append a timestamp to the file name
            string fileName = $"{sanitizedFileName}_{DateTime.Now.ToUniversalTime().ToString("yyyy-MM-ddTHHmmssZ")}{dto.FileExtension}";
            // The label keeps the cleaned name without the timestamp, so "report" with ".pdf" is
            // stored as report_ followed by the UTC stamp and ".pdf", but shown as report.pdf.
            string description = $"{sanitizedFileName}{dto.FileExtension}";

            EssDocumentsService documentsService = new EssDocumentsService(result.Validation, ExportDocumentsDataProxy.GetCompany(), Token, Profiler);
            IFilesAndFoldersService filesAndFoldersService = GetFilesAndFoldersService();
            filesAndFoldersService.SetMimeType(dto.FileExtension);
            var request = new CreateDocumentRequest()
            {
                Name = fileName,
                Description = description, // used as label so we'll use the actual file name so that the employee sees it intact
                Size = System.Convert.ToDouble(dto.FileSize),
                MimeType = DocumentHelper.GetMimeType(dto.FileExtension),
                Employee = employee == null ? null :
                new EmployeeDocumentProperty()
                {
                    EmployeeUuid = employee.id?.Replace("{", "")?.Replace("}", "").ToLowerInvariant(),
                    Name = employee.name,
                    Email = employee.email
                }
            };

            // CreateDocument receives result.Validation. A null response with an empty log still
            // gets a generic error, so the status text has an entry to quote.
            var response = documentsService.CreateDocument(request, bearerToken, universalCompanyId, result.Validation);

            if (response == null || result.Fail())
            {
                if (!result.Validation.Any())
                {
                    //If we don't get any error from the api calls, add a generic error message back to the client
                    result.Validation.Add(new ValidationResultClientImpl() { Id = 0, Description = "Create Document: Unknown error", ResultType = ValidationResultType.Error });
                }

                var create = result.Validation.Last();
                dto.UploadStatus = $"Failed to create document ID: {create?.Id} - {create?.Description}";
                dto.Status = OnlineDocumentsStatus.Error;
                return;
            }

            // FileShare.ReadWrite lets the file be read while other handles keep it open for
            // writing. The stream is closed before completion and tracking begin.
            using (FileStream fileStream = new FileStream(dto.FullFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var uploadResult = filesAndFoldersService.UploadDocument(fileStream, response.UploadUrl, bearerToken, universalCompanyId);
                if (!uploadResult.Success())
                {
                    if (!uploadResult.Validation.Any())
                    {
                        uploadResult.Validation.Add(new ValidationResultClientImpl() { Id = 0, Description = "Upload Document: Unknown error", ResultType = ValidationResultType.Error });
                    }

                    var upload = uploadResult.Validation.Last();
                    dto.UploadStatus = $"Failed to upload: {upload?.Id} - {upload?.Description}";
                    dto.Status = OnlineDocumentsStatus.Error;
                    result.Validation.AddRange(uploadResult.Validation);
                    return;
                }
            }

            var completeValidation = new CommandResults();
            // Completion is tried twice with a 2-second pause between attempts. The first
            // attempt's entries are cleared, so only the second failure is reported.
            if (!documentsService.CompleteDocument(bearerToken, universalCompanyId, response.Id, fileName, completeValidation))
            {
                //If for some reason the opertion failed we need to retry one more time.
                completeValidation.Clear();
                Thread.Sleep(2000);
                if (!documentsService.CompleteDocument(bearerToken, universalCompanyId, response.Id, fileName, completeValidation))
                {
                    result.Validation.AddRange(completeValidation);
                    var complete = completeValidation.Last();
                    dto.UploadStatus = $"Failed to complete document upload: {complete?.Id} - {complete?.Description}";
                    dto.Status = OnlineDocumentsStatus.Error;
                    return;
                }
            }

            //Clear the validaiton results and try again
            completeValidation.Clear();
            
            //Now confirm the Upload was successfil otherwise continue to loop until we get a success message back.
            var statusRequest = new DocumentTrackingDto()
            {
                DocumentId = response.Id,
                Filename = request.Name
            };

            // Tracking is read once, and read again after 2 seconds if the first read failed or
            // returned Unknown.
            ExportDocuments.AppServices.Interfaces.DTOs.DocumentTrackingResponses trackingResponse = documentsService.GetDocumentTracking(statusRequest, bearerToken, universalCompanyId, completeValidation);

            //If we don't get a response, retry one more time
            if (completeValidation.Fail() || trackingResponse == ExportDocuments.AppServices.Interfaces.DTOs.DocumentTrackingResponses.Unknown)
            {
                completeValidation.Clear();
                Thread.Sleep(2000);
                trackingResponse = documentsService.GetDocumentTracking(statusRequest, bearerToken, universalCompanyId, completeValidation);
                if (completeValidation.Fail() || trackingResponse == ExportDocuments.AppServices.Interfaces.DTOs.DocumentTrackingResponses.Unknown)
                {  
                    //Check if the previous request has added any validation results
                    if (!completeValidation.Any())
                    {
                        result.Validation.Add(new ValidationResultClientImpl() { Id = 0, Description = "There was an unknown error retrieving document tracking information."});
                    }
                    else
                    {
                        result.Validation.AddRange(completeValidation);
                    }
                    
                    var v = completeValidation.LastOrDefault();
                    dto.UploadStatus = $"Failed to complete document upload: {v?.Id} - {v?.Description}";
                    dto.Status = OnlineDocumentsStatus.Error;
                    return;
                }
            }

            //Now we loop until it gets to the final status
            int wait = 1000;
            // While the status is Processing, the wait is multiplied by the iteration number,
            // giving sleeps of 1000, 2000 and 6000 ms, about 9 seconds in all, before the fourth
            // pass reports a timeout.
            int iteration = 1;
            while (trackingResponse == ExportDocuments.AppServices.Interfaces.DTOs.DocumentTrackingResponses.Processing)
            {
                //If we have canceled the upload continue to the next file
                if (ct.IsCancellationRequested)
                {
                    // Cancellation leaves the loop without touching dto, so a document still
                    // processing keeps the status the caller set.
                    break;
                }

                //For some reason it's not working, we need to log it and continue to the next upload
                if (iteration > 3)
                {
                    result.Validation.Add(new ValidationResultClientImpl() { Id = 0, Description = "Document upload failed: The process timed out." });
                    var v = completeValidation.LastOrDefault();
                    dto.UploadStatus = $"Failed to upload document: {v?.Id} - {v?.Description}";
                    dto.Status = OnlineDocumentsStatus.Error;
                    return;
                }

                wait = wait * iteration;
                Thread.Sleep(wait);
                trackingResponse = documentsService.GetDocumentTracking(statusRequest, bearerToken, universalCompanyId, completeValidation);
                // A tracking state other than Processing, Success or Unknown also ends polling,
                // through the while condition, without adding an entry.
                if (trackingResponse == ExportDocuments.AppServices.Interfaces.DTOs.DocumentTrackingResponses.Success)
                {
                    //Nothing to report up to the UI.
                    break;
                }

                if (completeValidation.Fail() || trackingResponse == ExportDocuments.AppServices.Interfaces.DTOs.DocumentTrackingResponses.Unknown)
                {
                    //Add the validation and kill the loop.
                    if (!completeValidation.Any())
                    {
                        result.Validation.Add(new ValidationResultClientImpl() { Id = 0, Description = "There was an unknown error retrieving document tracking information." });
                    }
                    else
                    {
                        result.Validation.AddRange(completeValidation);
                    }

                    var v = completeValidation.LastOrDefault();
                    dto.UploadStatus = $"Failed to upload document: {v?.Id} - {v?.Description}";
                    dto.Status = OnlineDocumentsStatus.Error;
                    return;
                }
                iteration++;
            }
        }

        /// <summary>
        /// Logs a cancellation entry with id 4. When a DTO is given, it is marked Cancel with an
        /// "Upload cancelled" summary.
        /// </summary>
        private void HandleEmployeeDocumentUploadCancelled(ICollection<IValidationResult> log, OnlineDocumentsSummaryDTO dto = null)
        {
            log.Add(new ValidationResultClientImpl { Id = 4, Description = "Upload of employee documents cancelled." });
            if (dto != null)
            {
                dto.Status = OnlineDocumentsStatus.Cancel;
                dto.StatusSummary = "Upload cancelled";
            }
        }
#endregion

        #region SelectPayslips
        /// <summary>
        /// Opens the configured employer portal URL; unlike the Cake version, no subdomain lookup
        /// is made.
        /// </summary>
        public IResult LaunchEmployerPortal()
        {
            var result = new Result();
            var managementConsoleUri = new ManagementConsoleUri
            {
                url = RuntimeSettings.Instance.EmployerPortalUrl
            };

            managementConsoleUri.BrowseTo(result.Validation, ValidationError.LaunchBrowserFailed);
            return result;
        }

        /// <summary>
        /// Uploads current payslips in order: push company details, keep only employees with online
        /// reports enabled, register them for Payslips (and for Cake when UseCake is set), then
        /// hand over to PayslipsImplementation. A registration failure returns at once, without any
        /// company warning.
        /// </summary>
        public IResult UploadCurrentPayslips(UploadDTO dto)
        {
            // The company update runs first, and its result is kept only to add a warning at the
            // end; its failure never stops the upload.
            var companyResult = UpdateCompany();

            var employeeOperation = new EmployeeImplementation(ExternalServiceProvider, Token, Transaction, ExportDocumentsDataProxy, Profiler, AbstractManager);
            // Replaces dto.EmployeeReferences in place, so every later step sees only the filtered
            // list.
            RemoveEmployeesNotSelectedForOnlineDocs(dto);

            IResult employeeResult = null;

            // if we are supplying cake as a service (pre v2 api), we must also register employees for it (we shouldn't register it up
            // for operations normally containing the employees themselves because user may not have the service
            if (dto.UseCake)
            {
                employeeResult = employeeOperation.InsertOrUpdateEmployees(dto.EmployeeReferences, null, true, 
                    EssServices.Payslips, EssServices.Cake);
            }
            else
            {
                // only register for payslips here, as cake only understands employees linked to it...
                employeeResult = employeeOperation.InsertOrUpdateEmployees(dto.EmployeeReferences, null, false, EssServices.Payslips);
            }
            if ((employeeResult != null) && (employeeResult.Fail()))
            {
                return employeeResult;
            }

            var implementation = new PayslipsImplementation(ExternalServiceProvider, Token, Transaction, ExportDocumentsDataProxy, Profiler, AbstractManager, CacheOperations);
            // The CacheOperations view, which is this instance, is handed to the implementation,
            // giving it the payslip cache methods above.
            IResult result = implementation.InsertOrUpdate(dto.EmployeeReferences, null, dto.UseCake, dto.Status, dto.PublishDate);

            if (!companyResult.Validation.Succeeded && result.Validation.Succeeded)
            {
                result.Validation.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Warning, Description = GenerateWarningMessage(companyResult.Validation.FirstOrDefault()?.Description, "Payslips") });
            }
            return result;
        }

        /// <summary>
        /// Same flow as UploadCurrentPayslips, but uses HistoricalPayslipsImplementation over
        /// dto.StartDate and dto.EndDate, which must both have values.
        /// </summary>
        public IResult UploadHistoricalPayslips(UploadDTO dto)
        {
            var companyResult = UpdateCompany();

            var employeeOperation = new EmployeeImplementation(ExternalServiceProvider, Token, Transaction, ExportDocumentsDataProxy, Profiler, AbstractManager);
            RemoveEmployeesNotSelectedForOnlineDocs(dto);

            IResult employeeResult = null;

            // if we are supplying cake as a service (pre v2 api), we must also register employees for it (we shouldn't register it up
            // for operations normally containing the employees themselves because user may not have the service
            if (dto.UseCake)
            {
                employeeResult = employeeOperation.InsertOrUpdateEmployees(dto.EmployeeReferences, null, true, 
                    EssServices.Payslips, EssServices.Cake);
            }
            else
            {
                // only register for payslips here, as cake only understands employees linked to it...
                employeeResult = employeeOperation.InsertOrUpdateEmployees(dto.EmployeeReferences, null, false, EssServices.Payslips);
            }
            if ((employeeResult != null) && (employeeResult.Fail()))
            {
                return employeeResult;
            }

            var implementation = new HistoricalPayslipsImplementation(ExternalServiceProvider, Token, Transaction, ExportDocumentsDataProxy, Profiler,
                                    AbstractManager, CacheOperations, dto.StartDate.Value, dto.EndDate.Value);
            // SuppressNotifications takes effect only when UseCake is set; otherwise false is
            // passed.
            IResult result = implementation.InsertOrUpdate(dto.EmployeeReferences, null, dto.UseCake, dto.Status, dto.PublishDate, dto.UseCake ? dto.SuppressNotifications : false);

            if (!companyResult.Validation.Succeeded && result.Validation.Succeeded)
            {
                result.Validation.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Warning, Description = GenerateWarningMessage(companyResult.Validation.FirstOrDefault()?.Description, "Payslips") });
            }
            return result;
        }

        /// <summary>
        /// Uploads P60s for the given tax year end. A company-update failure whose message contains
        /// the API validation phrase stops the run with a warning before any employee is touched;
        /// other company-update failures are neither stopping nor reported. Employees are then
        /// filtered and registered as for payslips and passed to P60sImplementation with
        /// TaxYearEndDate.
        /// </summary>
        public IResult UploadCurrentP60s(UploadDTO dto, DateTime TaxYearEndDate)
        {
            var companyResult = UpdateCompany();

            if (!companyResult.Validation.Succeeded)
            {
                // Only this exact wording triggers the early exit, matched as a case-sensitive
                // substring of each entry's Description.
                if (companyResult.Validation.Any(x => x.Description.Contains("The request could not be processed due to the following validation")))
                {
                    var resultP60 = new Result();
                    resultP60.Validation.Add(new ValidationResultClientImpl
                    {
                        ResultType = ValidationResultType.Warning,
                        Description = GenerateP60ErrorMessage(companyResult.Validation.FirstOrDefault()?.Description)
                    });
                    return resultP60;
                }
            }

            var employeeOperation = new EmployeeImplementation(ExternalServiceProvider, Token, Transaction, ExportDocumentsDataProxy, Profiler, AbstractManager);
            RemoveEmployeesNotSelectedForOnlineDocs(dto);

            IResult employeeResult = null;

            if (dto.UseCake)
            {
                employeeResult = employeeOperation.InsertOrUpdateEmployees(dto.EmployeeReferences, null, true,
                    EssServices.Payslips, EssServices.Cake);
            }
            else
            {
                // only register for payslips here, as cake only understands employees linked to it...
                employeeResult = employeeOperation.InsertOrUpdateEmployees(dto.EmployeeReferences, null, false, EssServices.Payslips);
            }
            if ((employeeResult != null) && (employeeResult.Fail()))
            {
                return employeeResult;
            }

            IResult result = new P60sImplementation(ExternalServiceProvider, Token, Transaction, ExportDocumentsDataProxy, Profiler, AbstractManager, CacheOperations)
                                { TaxYearEndDate = TaxYearEndDate }
                                .InsertOrUpdate(dto.EmployeeReferences, null, dto.UseCake);

            return result;
        }

        public IResult<PayslipSettingDto> GetPayslipsSettings()
        {
            var employeeImplementation = new PayslipsImplementation(ExternalServiceProvider, Token, Transaction, ExportDocumentsDataProxy, Profiler, AbstractManager, CacheOperations);
            return employeeImplementation.GetPayslipsSettings();
        }

        public async Task<IResult<PayslipSettingDto>> GetPayslipsSettingsAsync()
        {
            var employeeImplementation = new PayslipsImplementation(ExternalServiceProvider, Token, Transaction, ExportDocumentsDataProxy, Profiler, AbstractManager, CacheOperations);
            return await employeeImplementation.GetPayslipsSettingsAsync();
        }

        public async Task<IResult> UpdatePayslipsSettingsAsync(PayslipSettingDto payslipSettingDto)
        {
            var employeeImplementation = new PayslipsImplementation(ExternalServiceProvider, Token, Transaction, ExportDocumentsDataProxy, Profiler, AbstractManager, CacheOperations);
            return await employeeImplementation.UpdatePayslipsSettingsAsync(payslipSettingDto);
        }

        /// <summary>
        /// Keeps references whose settings row has UseOnlineReports set; references with no row
        /// drop out too. For [1, 2, 3] with row 1 enabled and row 2 disabled, the result is [1]. A
        /// null list is left null.
        /// </summary>
        private void RemoveEmployeesNotSelectedForOnlineDocs(UploadDTO dto)
        {
            if (dto.EmployeeReferences != null)
            {
                var company = ExportDocumentsDataProxy.GetCompany();

                ICollection<EmployeeOnlineReportsSettings> employeeOnlineReportsSetting
                    = company.Navigation.EmployeeOnlineReportsSettings(dto.EmployeeReferences);

                dto.EmployeeReferences = employeeOnlineReportsSetting.Where(s => s.UseOnlineReports).Select(s => s.TypedUID.Reference).ToArray();
            }
        }

        /// <summary>
        /// Rewrites each "error: ..." line of errorMessage as a bullet. Each line loses "error: ",
        /// its dots and carriage returns, gets a capital first letter and a " •Company" prefix,
        /// then has a space put before every capital and digit. "error: postcode is invalid."
        /// becomes " • Company Postcode is invalid". With no such line, the original message is
        /// returned.
        /// </summary>
        private string GenerateWarningMessage(string errorMessage, string serviceType)
        {
            Regex reg = new Regex(@"error:.*");
            string newErrorMessage = string.Empty;
            foreach (Match match in reg.Matches(errorMessage))
            {
                string tmpMessage = match.Value.Replace("error: ",string.Empty).Replace(".",string.Empty).Replace("\r",string.Empty);
                tmpMessage = $" •Company{char.ToUpper(tmpMessage[0])}{tmpMessage.Substring(1)}\n";
                // The space inserted before each capital splits joined words, so "CompanyName"
                // becomes " Company Name".
                newErrorMessage += Regex.Replace(tmpMessage, @"[0-9A-Z]", " $0");
            }
            newErrorMessage = newErrorMessage.TrimEnd('\n');
            
            if (string.IsNullOrEmpty(newErrorMessage))
            {
                return errorMessage;
            }

            // Bullets are joined by newlines, with the final newline trimmed, and placed after a
            // fixed sentence naming the service type.
            return $"Your {serviceType} have been successfully uploaded, however we were unable to update the employer details due to the following error(s):\n\n{newErrorMessage}";
        }

        /// <summary>
        /// Applies the same bullet rewrite as GenerateWarningMessage, wrapped in a sentence saying
        /// the P60s were not uploaded.
        /// </summary>
        private string GenerateP60ErrorMessage(string errorMessage)
        {
            Regex reg = new Regex(@"error:.*");
            string newErrorMessage = string.Empty;
            foreach (Match match in reg.Matches(errorMessage))
            {
                string tmpMessage = match.Value.Replace("error: ", string.Empty).Replace(".", string.Empty).Replace("\r", string.Empty);
                tmpMessage = $" •Company{char.ToUpper(tmpMessage[0])}{tmpMessage.Substring(1)}\n";
                newErrorMessage += Regex.Replace(tmpMessage, @"[0-9A-Z]", " $0");
            }
            newErrorMessage = newErrorMessage.TrimEnd('\n');

            if (string.IsNullOrEmpty(newErrorMessage))
            {
                return errorMessage;
            }

            return $"Your P60s have not been successfully uploaded and we were unable to update the employer details due to the following error(s):\n\n{newErrorMessage}";
        }
        #endregion

        #region OnlineApis

        /// <summary>
        /// Creates the company on the ESS side from local company fields plus the account and
        /// serial numbers in value, with Country fixed to DefaultCompanyCountry. Nothing is sent
        /// when creating the bearer token logged a failure. The service was given
        /// result.Validation, so its errors come back in the result.
        /// </summary>
        public IResult RegisterCompany(RegisterCompanyDto value)
        {
            var result = new Result();
            var company = ExportDocumentsDataProxy.GetCompany();
            var operations = new BearerTokenHelpers(Token, Profiler);
            var bearerToken = operations.CreateBearerToken(company.CompanyUid, result.Validation);

            if (result.Success())
            {
                var service = new EssCompanyService(result.Validation, company, Token, Profiler); 
                var dto = new CreateCompanyDto()
                {

                    Name = company.Name,
                    Paye = company.TaxDistRef,
                    AccountNumber = value.accountNumber,
                    SubscriptionNumber = value.payrollSerialNumber,
                    Telephone = company.Telephone,
                    AddressLine1 = company.Line1,
                    AddressLine2 = company.Line2,
                    AddressLine3 = company.Line3,
                    AddressLine4 = company.Line4,
                    AddressLine5 = company.Line5,
                    Email = company.Email,
                    Postcode = company.Postcode,
                    SuppressEmail = value.suppressEmails,
                    Country = DefaultCompanyCountry // Api requirement taken straight from the API Confluence documentation.
                };

                service.CreateCompany(dto, bearerToken, company.CompanyUidForService);
            }
            return result;
        }

        /// <summary>
        /// Pushes the local company details and then the subscription numbers, using one token and
        /// one log for both; nothing is sent when token creation fails.
        /// </summary>
        public IResult UpdateCompany()
        {
            var result = new Result();
            var company = ExportDocumentsDataProxy.GetCompany();
            var operations = new BearerTokenHelpers(Token, Profiler);
            var bearerToken = operations.CreateBearerToken(company.CompanyUid, result.Validation);

            if (result.Success())
            {
                UpdateServiceCompany(result, company, bearerToken);
                UpdateCompanySubscription(result, company, bearerToken);
            }

            return result;
        }

        public async Task<IResult> UpdateCompanyAsync()
        {
            var result = new Result();
            var company = ExportDocumentsDataProxy.GetCompany();
            var operations = new BearerTokenHelpers(Token, Profiler);
            var bearerToken = operations.CreateBearerToken(company.CompanyUid, result.Validation);

            if (result.Success())
            {
                // Both updates share the same result and run concurrently.
                // UpdateServiceCompanyAsync fetches the remote company synchronously before its
                // first await, so that fetch finishes before the subscription task starts.
                await Task.WhenAll(
                    UpdateServiceCompanyAsync(result, company, bearerToken),
                    UpdateCompanySubscriptionAsync(result, company, bearerToken)
                );
            }

            return result;
        }

        /// <summary>
        /// Uses the given bearer token when it is not blank, which lets RegisterServices create one
        /// token for many calls; otherwise a new token is created.
        /// </summary>
        public IResult RegisterService(EssServices service, bool suppressEmail, string bearerToken = null)
        {
            var result = new Result();
            
            var company = ExportDocumentsDataProxy.GetCompany();

            if (string.IsNullOrWhiteSpace(bearerToken))
            {
                var operations = new BearerTokenHelpers(Token, Profiler);
                bearerToken = operations.CreateBearerToken(company.CompanyUid, result.Validation);
            }

            if (result.Success())
            {
                var essService = new EssCompanyService(result.Validation, company, Token, Profiler);
                essService.RegisterService(bearerToken, company.CompanyUidForService, service, suppressEmail);
            }
            return result;
        }

        public IResult RegisterServices(ICollection<EssServices> services, bool suppressEmail)
        {
            var result = new Result();

            var company = ExportDocumentsDataProxy.GetCompany();
            var operations = new BearerTokenHelpers(Token, Profiler);
            var bearerToken = operations.CreateBearerToken(company.CompanyUid, result.Validation);

            if (result.Success())
            {
                foreach (var service in services)
                {
                    // Each call returns its own result, which AddToLog merges into this one; a
                    // failing service does not stop the next one.
                    result.AddToLog(RegisterService(service, suppressEmail, bearerToken));
                }
            }
            return result;
        }

        /// <summary>
        /// Data stays null when token creation fails.
        /// </summary>
        public IResult<EssCompany> GetEssCompanyDetails()
        {
            var result = new Result<EssCompany>();

            var company = ExportDocumentsDataProxy.GetCompany();
            var operations = new BearerTokenHelpers(Token, Profiler);
            var bearerToken = operations.CreateBearerToken(company.CompanyUid, result.Validation);

            if (result.Success())
            {
                var service = new EssCompanyService(result.Validation, company, Token, Profiler);
                result.Data = service.GetEssCompany(bearerToken, company.CompanyUidForService);
            }

            return result;
        }

        /// <summary>
        /// Data stays false when token creation fails.
        /// </summary>
        public IResult<bool> DoesEssCompanyExist()
        {
            var result = new Result<bool>();

            var company = ExportDocumentsDataProxy.GetCompany();
            var operations = new BearerTokenHelpers(Token, Profiler);
            var bearerToken = operations.CreateBearerToken(company.CompanyUid, result.Validation);

            if (result.Success())
            {
                var service = new EssCompanyService(result.Validation, company, Token, Profiler);
                result.Data = service.DoesCompanyExist(bearerToken, company.CompanyUidForService);
                return result;
            }

            return result;
        }

        /// <summary>
        /// Wraps the single service in a list and uses the same registration path.
        /// </summary>
        public Task<IValidationCollection> RegisterCompanyAndService(EssServices service, RegisterCompanyDto registerCompanyDto)
        {
            var services = new List<EssServices> { service };
            return RegisterCompanyAndService(services, registerCompanyDto);
        }

        /// <summary>
        /// Runs on the thread pool. If any local online-service flag is set, it first registers the
        /// services directly and returns that log on success, or on a user-needed, missing-company,
        /// null-company or forbidden error. In every other case it creates the company and
        /// registers again, returning the first failing log, or null when both succeed.
        /// </summary>
        public Task<IValidationCollection> RegisterCompanyAndService(List<EssServices> services, RegisterCompanyDto registerCompanyDto)
        {
            return Task.Run(() =>
            {
                if (CompanyIsRegistered())
                {
                    var registerServiceResult = RegisterServices(services, registerCompanyDto.suppressEmails);
                    if (registerServiceResult.Success())
                    {
                        return registerServiceResult?.Validation;
                    }

                    if (registerServiceResult.Validation != null)
                    {
                        if (registerServiceResult.Validation.Any(x => x.Id == (int)ValidationError.UserNeeded || x.Id == (int)ValidationError.CompanyDoesNotExist || x.Id == (int)ValidationError.CompanyNull || x.Id == (int)ValidationError.CompanyForbidden))
                        {
                            return registerServiceResult.Validation;
                        }
                    }
                }

                var createCompanyResult = CreateCompany(registerCompanyDto);
                if (createCompanyResult != null && createCompanyResult.Fail())
                {
                    return createCompanyResult.Validation;
                }

                var registerServicesResult = RegisterServices(services, registerCompanyDto.suppressEmails);
                if (registerServicesResult.Fail())
                {
                    return registerServicesResult.Validation;
                }

                return null;
            });
        }

        /// <summary>
        /// The local OnlineStartersSetup flag is set only when registering the Starters service
        /// succeeds, through this instance's CompanyOperations view.
        /// </summary>
        public void RegisterStartersAndLeavers(bool suppressEmail)
        {
            //Enable for Starters & Leavers
            if (RegisterService(EssServices.Starters, suppressEmail).Success())
            {
                CompanyOperations.SetOnlineStartersSetup(true, CommandOperation.Insert);
            }
        }

        #endregion


        #region Private methods
        /// <summary>
        /// Alias of RegisterCompany, used by RegisterCompanyAndService.
        /// </summary>
        private IResult CreateCompany(RegisterCompanyDto registerCompanyDto)
        {
            return RegisterCompany(registerCompanyDto);
        }

        /// <summary>
        /// Treats the company as registered remotely when any of the four online-service setup
        /// flags is set locally.
        /// </summary>
        private bool CompanyIsRegistered()
        {
            var exportDocumentsCompany = ExportDocumentsDataProxy.GetCompany();
            return (exportDocumentsCompany.OnlineDocumentsSetup || exportDocumentsCompany.OnlineReportsSetup || exportDocumentsCompany.OnlineTimesheetsSetup || exportDocumentsCompany.OnlineStartersSetup);
        }

        /// <summary>
        /// Updates service company if any values differ from our backend
        /// </summary>
        /// <param name="result"></param>
        /// <param name="company"></param>
        /// <param name="bearerToken"></param>
        private void UpdateServiceCompany(SDK.AppServices.Result result, Company company, string bearerToken)
        {
            var service = new EssCompanyService(result.Validation, company, Token, Profiler);
            var serviceCompany = service.GetEssCompany(bearerToken, company.CompanyUidForService);

            // The local company is sent only when the remote copy exists and differs from it; a
            // null remote company skips the update.
            if (serviceCompany != null && CompanyUpdateIsRequired(company, serviceCompany))
            {
                var dto = CompanyMapper.MapToCompanyDto(company);
                service.UpdateCompany(dto, bearerToken, company.CompanyUidForService);
            }
        }

        /// <summary>
        /// Updates service company if any values differ from our backend
        /// </summary>
        /// <param name="result"></param>
        /// <param name="company"></param>
        /// <param name="bearerToken"></param>
        private async Task UpdateServiceCompanyAsync(SDK.AppServices.Result result, Company company, string bearerToken)
        {
            var service = new EssCompanyService(result.Validation, company, Token, Profiler);
            var serviceCompany = service.GetEssCompany(bearerToken, company.CompanyUidForService);

            if (serviceCompany != null && CompanyUpdateIsRequired(company, serviceCompany))
            {
                var dto = CompanyMapper.MapToCompanyDto(company);
                await service.UpdateCompanyAsync(dto, bearerToken, company.CompanyUidForService);
            }
        }

        /// <summary>
        /// Update company subscription if any values differ from our backend
        /// </summary>
        /// <param name="result"></param>
        /// <param name="company"></param>
        /// <param name="bearerToken"></param>
        private void UpdateCompanySubscription(SDK.AppServices.Result result, Company company, string bearerToken)
        {
            var service = new EssSubscriptionService(result.Validation, company, Token, Profiler);
            var subscription = service.GetSubscription(bearerToken, company.CompanyUidForService);

            if (SubscriptionUpdateIsRequired(subscription))
            {
                var subscriptionUpdate = new UpdateSubscriptionDto() { AccountNumber = AccountNumber, SerialNumber = SerialNumber };
                service.UpdateSubscription(bearerToken, company.CompanyUidForService, subscriptionUpdate);
            }
        }

        /// <summary>
        /// Update company subscription if any values differ from our backend
        /// </summary>
        /// <param name="result"></param>
        /// <param name="company"></param>
        /// <param name="bearerToken"></param>
        private async Task UpdateCompanySubscriptionAsync(SDK.AppServices.Result result, Company company, string bearerToken)
        {
            // Mirrors the synchronous version, but awaits both the subscription fetch and the
            // update.
            var service = new EssSubscriptionService(result.Validation, company, Token, Profiler);
            var subscription = await service.GetSubscriptionAsync(bearerToken, company.CompanyUidForService);

            if (SubscriptionUpdateIsRequired(subscription))
            {
                var subscriptionUpdate = new UpdateSubscriptionDto() { AccountNumber = AccountNumber, SerialNumber = SerialNumber };
                await service.UpdateSubscriptionAsync(bearerToken, company.CompanyUidForService, subscriptionUpdate);
            }
        }

        /// <summary>
        /// Both numbers must be set on this instance, and the remote subscription must differ in at
        /// least one of them. Account 123 against a remote 123 with serial S1 against a remote S2
        /// triggers an update.
        /// </summary>
        private bool SubscriptionUpdateIsRequired(EssSubscription subscription)
        {
            return subscription != null
                && AccountNumber != null
                && SerialNumber != null
                && (subscription.AccountNumber != AccountNumber || subscription.SubscriptionNumber != SerialNumber);
        }

        /// <summary>
        /// Checks whether the service company differs from the local company
        /// </summary>
        /// <param name="company"></param>
        /// <param name="serviceCompany"></param>
        private bool CompanyUpdateIsRequired(Company company, Interfaces.DTOs.EssCompany serviceCompany)
        {
            // Fields are compared with ordinal string equality except Email, which ignores case,
            // so a remote email that differs only in letter case does not force an update. An
            // empty remote Country always does.
            return serviceCompany.Name != company.Name
                || serviceCompany.AddressLine1 != company.Line1
                || serviceCompany.AddressLine2 != company.Line2
                || serviceCompany.AddressLine3 != company.Line3
                || serviceCompany.AddressLine4 != company.Line4
                || serviceCompany.AddressLine5 != company.Line5
                || serviceCompany.Postcode != company.Postcode
                || serviceCompany.PayeReference != company.TaxDistRef
                || serviceCompany.Telephone != company.Telephone
                || string.IsNullOrEmpty(serviceCompany.Country)
                || string.Compare(serviceCompany.Email, company.Email, true) != 0;
        }

        #endregion
    }
}
