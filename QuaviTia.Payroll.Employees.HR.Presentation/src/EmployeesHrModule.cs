/*
 * Registers the HR employees module with a DryIoc container and tells the host which AutoMapper
 * profiles to load. RegisterContainer calls a fixed series of helpers. The per-scope import cache
 * context and its update repository come first, then controllers, web service wrappers,
 * repositories, MediatR handlers, default options and the HTTP API clients, then a reflection scan
 * for command and query classes, and finally the domain services in RegisterOther. Most
 * registrations use the container's default reuse. The cache context, the shared HTTP client, the
 * API clients, one handler and the reporting host service are scoped, and the person merge service
 * is a singleton. Delegate registrations run only when resolved, so they may rely on services
 * registered later in the sequence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AutoMapper;
using DryIoc;
using MediatR;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using QuaviTia.Payroll.Employees.HR.Application;
using QuaviTia.Payroll.Employees.HR.Application.Commands;
using QuaviTia.Payroll.Employees.HR.Application.Queries;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.AccessControl;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.ConnectedBridge;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.ConnectedBridge.API;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm.API;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org;
using QuaviTia.Payroll.Employees.HR.Persistence;
using QuaviTia.Payroll.Employees.HR.Persistence.IdCache;
using QuaviTia.Payroll.Employees.HR.Persistence.ImportCache;
using QuaviTia.Payroll.Employees.HR.Persistence.ImportCache.Repositories;
using QuaviTia.Payroll.Employees.HR.Persistence.Profiles;
using QuaviTia.Payroll.Employees.HR.Persistence.Repositories;
using QuaviTia.Payroll.Employees.HR.Persistence.Repository;
using QuaviTia.Payroll.Employees.HR.Persistence.Services;
using QuaviTia.Payroll.Employees.HR.Presentation.Employees.Controllers;
using QuaviTia.Payroll.Persistence.Profile;
using QuaviTia.Payroll.Persistence.Repositories;
// The person jobs the module registers are the employees application's
// (QuaviTia.Payroll.Employees.Application); the HR application holds its own versions of the
// starter, leaver and update jobs, under the same names.
using AddPersonAsyncHandler = QuaviTia.Payroll.Employees.Application.AddPersonAsyncHandler;
using AddPersonAsyncRequest = QuaviTia.Payroll.Employees.Application.AddPersonAsyncRequest;
using AddPersonAsyncResponse = QuaviTia.Payroll.Employees.Application.AddPersonAsyncResponse;
using AddPersonHandler = QuaviTia.Payroll.Employees.Application.AddPersonHandler;
using AddPersonRequest = QuaviTia.Payroll.Employees.Application.AddPersonRequest;
using AddPersonResponse = QuaviTia.Payroll.Employees.Application.AddPersonResponse;
using CountActiveEmployeesHandler = QuaviTia.Payroll.Employees.Application.CountActiveEmployeesHandler;
using CountActiveEmployeesRequest = QuaviTia.Payroll.Employees.Application.CountActiveEmployeesRequest;
using CountActiveEmployeesResponse = QuaviTia.Payroll.Employees.Application.CountActiveEmployeesResponse;
using GetEmployeesWithInvalidNiCategoriesHandler = QuaviTia.Payroll.Employees.Application.GetEmployeesWithInvalidNiCategoriesHandler;
using GetEmployeesWithInvalidNiCategoriesRequest = QuaviTia.Payroll.Employees.Application.GetEmployeesWithInvalidNiCategoriesRequest;
using GetEmployeesWithInvalidNiCategoriesResponse = QuaviTia.Payroll.Employees.Application.GetEmployeesWithInvalidNiCategoriesResponse;
using GetPeopleHandler = QuaviTia.Payroll.Employees.Application.GetPeopleHandler;
using GetPeopleRequest = QuaviTia.Payroll.Employees.Application.GetPeopleRequest;
using GetPeopleResponse = QuaviTia.Payroll.Employees.Application.GetPeopleResponse;
using UpdatePersonAsyncHandler = QuaviTia.Payroll.Employees.Application.UpdatePersonAsyncHandler;
using UpdatePersonAsyncRequest = QuaviTia.Payroll.Employees.Application.UpdatePersonAsyncRequest;
using UpdatePersonAsyncResponse = QuaviTia.Payroll.Employees.Application.UpdatePersonAsyncResponse;
using UpdatePersonHandler = QuaviTia.Payroll.Employees.Application.UpdatePersonHandler;
using UpdatePersonRequest = QuaviTia.Payroll.Employees.Application.UpdatePersonRequest;
using UpdatePersonResponse = QuaviTia.Payroll.Employees.Application.UpdatePersonResponse;
using ValidatePaymentFrequenciesHandler = QuaviTia.Payroll.Employees.Application.ValidatePaymentFrequenciesHandler;
using ValidatePaymentFrequenciesRequest = QuaviTia.Payroll.Employees.Application.ValidatePaymentFrequenciesRequest;
using ValidatePaymentFrequenciesResponse = QuaviTia.Payroll.Employees.Application.ValidatePaymentFrequenciesResponse;
using ValidatePersonHandler = QuaviTia.Payroll.Employees.Application.ValidatePersonHandler;
using ValidatePersonRequest = QuaviTia.Payroll.Employees.Application.ValidatePersonRequest;
using ValidatePersonResponse = QuaviTia.Payroll.Employees.Application.ValidatePersonResponse;
// The HR import cache's update repository, not the payroll employee-update one of the same name.
using IEmployeeUpdateRepository = QuaviTia.Payroll.Employees.HR.Application.IEmployeeUpdateRepository;
using EmployeeUpdateRepository = QuaviTia.Payroll.Employees.HR.Persistence.ImportCache.Repositories.EmployeeUpdateRepository;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public partial class EmployeesHrModule : IApiModule, IUsesProfiles
    {
        #region Constants

        /// <summary>
        /// Service key for the employee-update difference generator. RegisterOther registers that
        /// generator under it, and both the IErmEmployeeSynchroniser delegate there and the handler
        /// delegate in RegisterHandlers resolve with it. All three uses must stay equal, or the
        /// keyed resolve finds nothing and fails.
        /// </summary>
        private const string EmployeeUpdateKey = "EmployeeUpdate";

        #endregion

        #region Public Methods

        /// <summary>
        /// Gathers every type assignable to AutoMapper's Profile from four assemblies and returns
        /// them as one list for the host to load. Each assembly is found through one marker profile
        /// type, so moving that marker type to another assembly changes which profiles are
        /// collected. Assembly.GetTypes throws ReflectionTypeLoadException if a type in a scanned
        /// assembly cannot be loaded.
        /// </summary>
        public IEnumerable<Type> GetProfileTypes()
        {
            IEnumerable<Type> workflowProfiles = typeof(EmployeeUpdateProfile).Assembly.GetTypes().Where(t => typeof(Profile).IsAssignableFrom(t));

            IEnumerable<Type> persistenceImportCacheProfiles = typeof(CompanyRegistrationDetailsProfile).Assembly.GetTypes().Where(t => typeof(Profile).IsAssignableFrom(t));

            IEnumerable<Type> infrastructureProfiles = typeof(Infrastructure.WebServices.ProvisionAccountResponseModelProfile).Assembly.GetTypes().Where(t => typeof(Profile).IsAssignableFrom(t));

            IEnumerable<Type> applicationProfiles = typeof(PersonEmployeeUpdateProfile).Assembly.GetTypes().Where(t => typeof(Profile).IsAssignableFrom(t));

            // Concat keeps repeats: if two marker types lived in the same assembly, its profiles
            // would be listed twice.
            IEnumerable<Type> combined = workflowProfiles.Concat(persistenceImportCacheProfiles).Concat(infrastructureProfiles).Concat(applicationProfiles);

            // ToList runs the reflection once, here, instead of every time the caller enumerates
            // the result.
            return combined.ToList();
        }

        /// <summary>
        /// Fills the container in a fixed order. The order matters for the two
        /// IEmployeeUpdateRepository registrations and for RegisterModuleOptions, whose
        /// IsRegistered check only sees what was registered before it runs.
        /// </summary>
        public void RegisterContainer(IContainer container)
        {
            // Scoped: one reporting host service per scope, shared by everything resolved from
            // that scope.
            container.Register<IReportingHostService, ReportingHostService>(Reuse.Scoped);

            // The context is registered with Replace, so it overrides any HrImportCacheDbContext
            // registration the host made before this call.
            RegisterHrImportCacheContext(container);
            RegisterHrImportCacheRepositories(container);

            RegisterControllers(container);
            RegisterWebServices(container);
            RegisterPersistence(container);
            RegisterHandlers(container);
            // Adds default options only if the host has not already registered its own. The API
            // clients registered next read their base URLs from these options when they are
            // resolved.
            RegisterModuleOptions(container);
            RegisterAtlasInterfaces(container);
            // Scans only the assembly holding GetStartersHandler, so command and query classes in
            // other assemblies are not registered by this call.
            RegisterCommandsAndQueries(container, typeof(GetStartersHandler).Assembly);

            // Comes last but is still usable by the delegates registered above, because those
            // resolve their dependencies only when invoked.
            RegisterOther(container);
        }

        private static void RegisterHrImportCacheContext(IContainer container)
        {
            // Scoped, so each scope builds its own context through CreateHrImportCacheInstance.
            // The session's database path and current user are read when the context is first
            // resolved in a scope, not when the container is built.
            container.RegisterDelegate(r => CreateHrImportCacheInstance(r), Reuse.Scoped, null, IfAlreadyRegistered.Replace);
        }

        /// <summary>
        /// Places the cache database beside the payroll database and passes the current user's
        /// clearance and access flags into the context configuration.
        /// </summary>
        private static HrImportCacheDbContext CreateHrImportCacheInstance(IResolverContext r)
        {
            var sessionSettings = r.Resolve<ISessionSettings>();

            // Example: a DatabasePath of data/company.db gives data/ImportCache.sqlite.
            // GetDirectoryName returns null for a null or root path, which throws
            // InvalidOperationException here. For a bare file name it returns an empty string, so
            // the cache path becomes the relative ImportCache.sqlite.
            var cachePath = Path.Combine(
                Path.GetDirectoryName(sessionSettings.DatabasePath) ?? throw new InvalidOperationException("Cannot determine base folder for HR import cache."),
                "ImportCache.sqlite");

            // CurrentUser is read null-conditionally; with no current user the Access* flags
            // default to false and the director check below still runs.
            var dbContext = new HrImportCacheDbContext(new HrImportCacheConfig(
                                                            cachePath,
                                                            sessionSettings.CurrentUser?.SecurityClearance,
                                                            sessionSettings.CurrentUser?.AccessLower ?? false,
                                                            sessionSettings.CurrentUser?.AccessWeekly ?? false,
                                                            sessionSettings.CurrentUser?.AccessFort ?? false,
                                                            sessionSettings.CurrentUser?.AccessFour ?? false,
                                                            sessionSettings.CurrentUser?.AccessMonthly ?? false,
                                                            sessionSettings.CurrentUser?.AccessAnnually ?? false));


            // A clearance of 9, a null clearance or no current user leaves IncludeDirectors as the
            // constructor set it. Any other clearance, for example 3, turns it off before the
            // context is returned.
            if (sessionSettings.CurrentUser?.SecurityClearance is 9 or null) return dbContext;

            dbContext.IncludeDirectors = false;

            return dbContext;
        }

        private static void RegisterHrImportCacheRepositories(IContainer container)
        {
            // Replace lets this scoped registration override an existing one. RegisterPersistence
            // registers the same interface again later, and the container selects the last
            // registered factory, so that later transient registration is the one resolved.
            container.Register<IEmployeeUpdateRepository, EmployeeUpdateRepository>(Reuse.Scoped, null, null, IfAlreadyRegistered.Replace);
        }

        /// <summary>
        /// Registers all commands and queries found in the given assemblies.
        /// </summary>
        /// <param name="container">The IoC container</param>
        /// <param name="assembliesWithCommandsAndQueries">List of assemblies containing Commands or Queries to register</param>
        private static void RegisterCommandsAndQueries(IContainer container, params Assembly[] assembliesWithCommandsAndQueries)
        {
            Type commandType = typeof(IBaseCommand);
            Type queryType = typeof(IBaseQuery);
            // Takes every class in the given assemblies that implements IBaseCommand or
            // IBaseQuery. Distinct drops repeats when the same assembly is passed more than once.
            var commandsAndQueries = assembliesWithCommandsAndQueries.SelectMany(s => s.GetTypes()).Where(p => p.IsClass && (commandType.IsAssignableFrom(p) || queryType.IsAssignableFrom(p))).Distinct();

            foreach (Type type in commandsAndQueries)
            {
                // Each class is registered under its own concrete type, not an interface, so
                // consumers must ask for the class itself. ConstructorWithResolvableArguments lets
                // the container choose, among several constructors, one whose parameters it can
                // resolve.
                container.Register(type, made: Made.Of(FactoryMethod.ConstructorWithResolvableArguments));
            }
        }

        /// <summary>
        /// Each controller is registered under its interface with the container's default reuse; a
        /// controller missing here cannot be resolved through its interface.
        /// </summary>
        internal static void RegisterControllers(IContainer container)
        {
            // Controllers
            container.Register<IEmployeesController, EmployeesController>();
            container.Register<IImportAbsenceController, ImportAbsenceController>();
            container.Register<IAbsenceNotificationController, AbsenceNotificationController>();
            container.Register<IImportCachePersonController, ImportCachePersonController>();
            container.Register<IImportStarterController, ImportStarterController>();
            container.Register<ILeaverController, LeaverController>();
            container.Register<IPayrollPersonController, PayrollPersonController>();
            container.Register<IStarterChecklistController, StarterChecklistController>();
            container.Register<IStarterController, StarterController>();

            container.Register<IUpdateEmployeesController, UpdateEmployeesController>();
            container.Register<IExportDocumentsController, ExportDocumentsController>();
        }

        private static void RegisterWebServices(IContainer container)
        {
            container.Register<IDocumentsServiceClientApi, DocumentsServiceClientApi>();

            // DocumentsServiceClientApi is registered a second time under another interface. Each
            // registration is its own factory, so resolving the two interfaces yields separate
            // instances, not a shared one.
            container.Register<IPayrollDomainServicesEmployeeUpdateClient, DocumentsServiceClientApi>();

            container.Register<IIdCacheOperations, IdCacheOperations>();

            // IDataPreparationOperations resolves to the reporting-host implementation, which sits
            // beside the scoped IReportingHostService registered first in RegisterContainer.
            container.Register<IDataPreparationOperations, ReportingHostDataPreparationOperations>();
        }

        /// <summary>
        /// Repositories and the watermark query and command, all with the container's default
        /// reuse.
        /// </summary>
        internal static void RegisterPersistence(IContainer container)
        {
            container.Register<ILeaverRepository, LeaverRepository>();
            // A second registration of the import cache update repository, this time without
            // Scoped or Replace. RegisterHrImportCacheRepositories describes how the two
            // registrations interact.
            container.Register<IEmployeeUpdateRepository, EmployeeUpdateRepository>();
            container.Register<ICacheEmployeeAbsenceRepository, CacheEmployeeAbsenceRepository>();
            container.Register<IPayrollEmployeeAbsenceNotificationRepository, PayrollEmployeeAbsenceNotificationRepository>();
            container.Register<IGetWatermarkQuery, GetWatermarkQuery>();
            container.Register<IAddWatermarkToImportCacheCommand, AddWatermarkToImportCacheCommand>();
            container.Register<ICacheWatermarkRepository, CacheWatermarkRepository>();
            container.Register<IAccessRightsRepository, AccessRightsRepository>();
            container.Register<IUserAccessRightsRepository, UserAccessRightsRepository>();
            container.Register<ICompanyRegistrationDetailsRepository, CompanyRegistrationDetailsRepository>();
            container.Register<ICompanySetupDetailsRepository, CompanySetupDetailsRepository>();
            container.Register<IOnlineReportsEmployeeRepository, OnlineReportsEmployeeRepository>();
            container.Register<IPayslipsSummaryRepository, PayslipsSummaryRepository>();
            container.Register<IPayslipsFullRepository, PayslipsFullRepository>();
            container.Register<IHistoricalPayslipsEmployeeRepository, HistoricalPayslipsEmployeeRepository>();
            container.Register<IHistoricalPayslipsSummaryRepository, HistoricalPayslipsSummaryRepository>();
            container.Register<IHistoricalPayslipsFullRepository, HistoricalPayslipsFullRepository>();
            container.Register<IHistoricalPensionDataRepository, HistoricalPensionDataRepository>();
            container.Register<IP60SummaryRepository, P60SummaryRepository>();
            container.Register<IP60Repository, P60Repository>();
            container.Register<IEmployeeReportSelectionRepository, EmployeeReportSelectionRepository>();
            // IServiceIdsRepository is also needed by both ErmEmployeeSynchroniser constructions:
            // the delegate in RegisterOther and the import handler delegate in RegisterHandlers.
            container.Register<IServiceIdsRepository, ServiceIdsRepository>();
            container.Register<IPayrollEmployeeUpdateRepository, PayrollEmployeeUpdateRepository>();
        }

        private static void RegisterModuleOptions(IContainer container)
        {
            // A host that registered configured IOptions<IEmployeesHrOptions> before
            // RegisterContainer keeps its own. A registration made after this point is not checked
            // here.
            if (!container.IsRegistered<IOptions<IEmployeesHrOptions>>())
            {
                // Options.Create wraps a new EmployeesHrOptions, so in this case every URL the API
                // clients read holds that type's default value.
                IOptions<IEmployeesHrOptions> optionsForModule = Options.Create(new EmployeesHrOptions());
                container.RegisterInstance(optionsForModule);
            }
        }

        /// <summary>
        /// Registers the HTTP API wrappers and the low-level clients they use. The low-level
        /// clients are scoped, share one scoped HTTP client per scope, and each takes its BaseUrl
        /// from the matching URL property of the module options when resolved.
        /// </summary>
        private static void RegisterAtlasInterfaces(IContainer container)
        {
            container.Register<IConnectedBridgeClientApi, ConnectedBridgeClientApi>();
            container.Register<IOrgClientApi, OrgClientApi>();
            container.Register<IErmClientApi, ErmClientApi>();

            // One HTTP client per scope, passed to every client built below within that scope.
            container.Register<SageHttpClient>(Reuse.Scoped);

            // The ?. operators only guard a null options Value, so BaseUrl then becomes null
            // instead of the call throwing here. Resolve itself still needs
            // IOptions<IEmployeesHrOptions> registered, which RegisterModuleOptions ensures.
            container.RegisterDelegate<IOrgClient>(r => new OrgClient(r.Resolve<ILogger>(), r.Resolve<SageHttpClient>())
                                                        { BaseUrl = r.Resolve<IOptions<IEmployeesHrOptions>>()?.Value?.SageOrgUrl }, Reuse.Scoped);

            container.RegisterDelegate<IConnectedBridgeClient>(r => new ConnectedBridgeClient(
                                                                   r.Resolve<ILogger>(), r.Resolve<SageHttpClient>())
                                                               {
                                                                   BaseUrl = r.Resolve<IOptions<IEmployeesHrOptions>>()?.Value?.SageConnectedBridgeUrl
                                                               }, Reuse.Scoped);

            // Unlike the other clients, ErmClient takes a typed ILogger<ErmClient>, while the rest
            // resolve the non-generic ILogger.
            container.RegisterDelegate<IErmClient>(r => new ErmClient(r.Resolve<ILogger<ErmClient>>(), r.Resolve<SageHttpClient>())
                                                        { BaseUrl = r.Resolve<IOptions<IEmployeesHrOptions>>()?.Value?.SageErmUrl }, Reuse.Scoped);

            container.RegisterDelegate<IDocumentsServiceClient>(r => new DocumentsServiceClient(r.Resolve<ILogger>(), r.Resolve<SageHttpClient>())
                                                                { BaseUrl = r.Resolve<IOptions<IEmployeesHrOptions>>()?.Value?.SageDocumentsUrl }, Reuse.Scoped);

            container.RegisterDelegate<IAccessControlClient>(r => new AccessControlClient(r.Resolve<ILogger>(), r.Resolve<SageHttpClient>())
                                                                  { BaseUrl = r.Resolve<IOptions<IEmployeesHrOptions>>()?.Value?.SageAccessControlUrl }, Reuse.Scoped);
        }

        /// <summary>
        /// Registers each MediatR request handler under IRequestHandler for its request and
        /// response pair, with default reuse except where noted. A new request type needs its own
        /// line here, because the scan in RegisterCommandsAndQueries only picks up command and
        /// query classes.
        /// </summary>
        internal static void RegisterHandlers(IContainer container)
        {
            // Singleton: one PersonErmPdsMergeService for the container's lifetime, handed to
            // GetApplicableEmployeeUpdatesHandler below.
            container.Register<PersonErmPdsMergeService>(Reuse.Singleton);

            container.Register<IRequestHandler<ImportStarterRequest, ImportStarterResponse>, ImportStarterHandler>();
            container.Register<IRequestHandler<ImportLeaverRequest, ImportLeaverResponse>, ImportLeaverHandler>();
            container.Register<IRequestHandler<GetPayrollEmployeeAbsencesRequest, GetPayrollEmployeeAbsencesResponse>, GetPayrollEmployeeAbsenceHandler>();
            container.Register<IRequestHandler<AddEmployeeAbsencesToImportCacheRequest, AddEmployeeAbsencesToImportCacheResponse>, AddEmployeeAbsencesToImportCacheHandler>();
            container.Register<IRequestHandler<RemoveEmployeeUpdatesFromImportCacheRequest, RemoveEmployeeUpdatesFromImportCacheResponse>, RemoveEmployeeUpdatesFromImportCacheHandler>();
            container.Register<IRequestHandler<DeleteAbsencesFromCacheAsyncRequest, DeleteAbsencesFromCacheAsyncResponse>, DeleteAbsencesFromCacheAsyncHandler>();
            container.Register<IRequestHandler<UpdateAbsenceStatusInServiceAsyncRequest, UpdateAbsenceStatusInServiceAsyncResponse>, UpdateAbsenceStatusInServiceAsyncHandler>();
            container.Register<IRequestHandler<CountEmployeeAbsencesRequest, CountEmployeeAbsencesResponse>, CountEmployeeAbsencesHandler>();
            container.Register<IRequestHandler<GetEmployeeAbsencesFromCacheRequest, GetEmployeeAbsencesFromCacheResponse>, GetEmployeeAbsencesFromCacheHandler>();
            container.Register<IRequestHandler<GetEmployeeAbsencesFromServiceRequest, GetEmployeeAbsencesFromServiceResponse>, GetEmployeeAbsencesFromServiceHandler>();
            container.Register<IRequestHandler<ImportAbsencesToPayrollAsyncRequest, ImportAbsencesToPayrollAsyncResponse>, ImportAbsencesToPayrollAsyncHandler>();
            container.Register<IRequestHandler<UpdateActionedAbsencesRequest, UpdateActionedAbsencesResponse>, UpdateActionedAbsencesHandler>();
            container.Register<IRequestHandler<DeleteNotificationAbsencesRequest, DeleteNotificationAbsencesResponse>, DeleteNotificationAbsencesHandler>();
            container.Register<IRequestHandler<GetCacheWatermarkRequest, GetCacheWatermarkResponse>, GetCacheWatermarkHandler>();
            container.Register<IRequestHandler<SetCacheWatermarkRequest, SetCacheWatermarkResponse>, SetCacheWatermarkHandler>();
            container.Register<IRequestHandler<AddImportCachePersonRequest, AddImportCachePersonResponse>, AddImportCachePersonHandler>();
            container.Register<IRequestHandler<DeleteImportCachePersonAsyncRequest, DeleteImportCachePersonAsyncResponse>, DeleteImportCachePersonAsyncHandler>();
            container.Register<IRequestHandler<GetLeaversRequest, GetLeaversResponse>, GetLeaversHandler>();
            container.Register<IRequestHandler<ValidateCacheEmployeeWithPayrollRequest, ValidateCacheEmployeeWithPayrollResponse>, ValidateCacheEmployeeWithPayrollHandler>();
            container.Register<IRequestHandler<ValidateLeaverRequest, ValidateLeaverResponse>, ValidateLeaverHandler>();
            container.Register<IRequestHandler<AddPersonAsyncRequest, AddPersonAsyncResponse>, AddPersonAsyncHandler>();
            container.Register<IRequestHandler<AddPersonRequest, AddPersonResponse>, AddPersonHandler>();
            container.Register<IRequestHandler<CountActiveEmployeesRequest, CountActiveEmployeesResponse>, CountActiveEmployeesHandler>();
            container.Register<IRequestHandler<GetEmployeesWithInvalidNiCategoriesRequest, GetEmployeesWithInvalidNiCategoriesResponse>, GetEmployeesWithInvalidNiCategoriesHandler>();
            container.Register<IRequestHandler<GetPeopleRequest, GetPeopleResponse>, GetPeopleHandler>();
            container.Register<IRequestHandler<UpdatePersonAsyncRequest, UpdatePersonAsyncResponse>, UpdatePersonAsyncHandler>();
            container.Register<IRequestHandler<UpdatePersonRequest, UpdatePersonResponse>, UpdatePersonHandler>();
            container.Register<IRequestHandler<ValidatePaymentFrequenciesRequest, ValidatePaymentFrequenciesResponse>, ValidatePaymentFrequenciesHandler>();
            container.Register<IRequestHandler<ValidatePersonRequest, ValidatePersonResponse>, ValidatePersonHandler>();
            container.Register<IRequestHandler<CalculateTaxCodeRequest, CalculateTaxCodeResponse>, CalculateTaxCodeHandler>();
            container.Register<IRequestHandler<GetStartersRequest, GetStartersResponse>, GetStartersHandler>();
            container.Register<IRequestHandler<GetUpdatedEmployeesRequest, GetUpdatedEmployeesResponse>, GetUpdatedEmployeesHandler>();
            // Parameters.Of.Type makes this handler's IPersonMergeService constructor parameter
            // resolve as the singleton PersonErmPdsMergeService, whatever IPersonMergeService is
            // otherwise registered as. Other consumers of IPersonMergeService are not affected.
            container.Register<IRequestHandler<GetApplicableEmployeeUpdatesRequest, GetApplicableEmployeeUpdatesResponse>, GetApplicableEmployeeUpdatesHandler>(made: Parameters.Of.Type<IPersonMergeService>(typeof(PersonErmPdsMergeService)));
            // Built by hand and scoped. The handler gets its own ErmEmployeeSynchroniser,
            // constructed the same way as the IErmEmployeeSynchroniser delegate in RegisterOther
            // with the generator keyed by EmployeeUpdateKey, instead of resolving that
            // registration. Changing the registration in RegisterOther therefore does not change
            // this handler. GetPersonListQuery is resolved by its concrete type, so it needs a
            // registration under that class.
            container.RegisterDelegate<IRequestHandler<ImportEmployeeUpdateToPayrollRequest, ImportEmployeeUpdateToPayrollResponse>>(r =>
                                                                                                                                          new ImportEmployeeUpdateToPayrollHandler(r.Resolve<GetPersonListQuery>(), r.Resolve<IPayrollEmployeeUpdateRepository>(),
                                                                                                                                                                                   r.Resolve<IEmployeeUpdateRepository>(),
                                                                                                                                                                                   new ErmEmployeeSynchroniser(
                                                                                                                                                                                                               r.Resolve<IErmClientApi>(), r.Resolve<IServiceIdsRepository>(),
                                                                                                                                                                                                               r.Resolve<ILogger<ErmEmployeeSynchroniser>>(), r.Resolve<IDifferenceGenerator<Person, PersonDifferences>>(EmployeeUpdateKey)),
                                                                                                                                                                                   r.Resolve<ILogger<ImportEmployeeUpdateToPayrollHandler>>(), r.Resolve<IMapper>()),
                                                                                              Reuse.Scoped);
            container.Register<IRequestHandler<RejectEmployeeUpdateToPayrollRequest, RejectEmployeeUpdateToPayrollResponse>, RejectEmployeeUpdateToPayrollHandler>();
            container.Register<IRequestHandler<ValidateUpdatedCacheEmployeeWithPayrollRequest, ValidateUpdatedCacheEmployeeWithPayrollResponse>, ValidateUpdatedCacheEmployeeWithPayrollHandler>();
            container.Register<IRequestHandler<ValidateUpdatedEmployeeRequest, ValidateUpdatedEmployeeResponse>, ValidateUpdatedEmployeeHandler>();
            container.Register<IRequestHandler<StartCompanyRegistrationRequest, StartCompanyRegistrationResponse>, StartCompanyRegistrationHandler>();
            container.Register<IRequestHandler<GetCompanyRegistrationSettingsRequest, GetCompanyRegistrationSettingsResponse>, GetCompanyRegistrationSettingsHandler>();
            container.Register<IRequestHandler<SetCompanyRegistrationSettingsRequest, SetCompanyRegistrationSettingsResponse>, SetCompanyRegistrationSettingsHandler>();
            container.Register<IRequestHandler<GetUserAccessRightsRequest, GetUserAccessRightsResponse>, GetUserAccessRightsHandler>();
            container.Register<IRequestHandler<SetUserAccessRightsRequest, SetUserAccessRightsResponse>, SetUserAccessRightsHandler>();
            container.Register<IRequestHandler<GetHRUsersRequest, GetHRUsersResponse>, GetHRUsersHandler>();
            container.Register<IRequestHandler<CreateHRUsersRequest, CreateHRUsersResponse>, CreateHRUsersHandler>();
            container.Register<IRequestHandler<DeleteHRUsersRequest, DeleteHRUsersResponse>, DeleteHRUsersHandler>();
            container.Register<IRequestHandler<DeleteServiceEmploymentsRequest, DeleteServiceEmploymentsResponse>, DeleteServiceEmploymentsHandler>();
            container.Register<IRequestHandler<GetOnlineReportsEmployeesRequest, GetOnlineReportsEmployeesResponse>, GetOnlineReportsEmployeesHandler>();
            container.Register<IRequestHandler<SetOnlineReportsEmployeesRequest, SetOnlineReportsEmployeesResponse>, SetOnlineReportsEmployeesHandler>();
            container.Register<IRequestHandler<GetPayslipsSummariesRequest, GetPayslipsSummariesResponse>, GetPayslipsSummariesHandler>();
            container.Register<IRequestHandler<GetPayslipUploadDataRequest, GetPayslipUploadDataResponse>, GetPayslipUploadDataHandler>();
            container.Register<IRequestHandler<UploadPayslipsRequest, UploadPayslipsResponse>, UploadPayslipsHandler>();
            container.Register<IRequestHandler<GetHistoricalPayslipsEmployeesRequest, GetHistoricalPayslipsEmployeesResponse>, GetHistoricalPayslipsEmployeesHandler>();
            container.Register<IRequestHandler<GetHistoricalPayslipsSummariesRequest, GetHistoricalPayslipsSummariesResponse>, GetHistoricalPayslipsSummariesHandler>();
            container.Register<IRequestHandler<GetHistoricalPayslipUploadDataRequest, GetHistoricalPayslipUploadDataResponse>, GetHistoricalPayslipUploadDataHandler>();
            container.Register<IRequestHandler<GetHREmployerPortalURLRequest, GetHREmployerPortalURLResponse>, GetHREmployerPortalURLHandler>();
            container.Register<IRequestHandler<GetEmployeesFromPayrollRequest, GetEmployeesFromPayrollResponse>, GetEmployeesFromPayrollHandler>();
            container.Register<IRequestHandler<GetP60SummariesRequest, GetP60SummariesResponse>, GetP60SummariesHandler>();
            container.Register<IRequestHandler<GetP60UploadDataRequest, GetP60UploadDataResponse>, GetP60UploadDataHandler>();
            container.Register<IRequestHandler<UploadP60sRequest, UploadP60sResponse>, UploadP60sHandler>();
            container.Register<IRequestHandler<UploadEmployeesToWebServiceRequest, UploadEmployeesToWebServiceResponse>, UploadEmployeesToWebServiceHandler>();
            container.Register<IRequestHandler<UpdateCompanyDetailsOnWebServiceRequest, UpdateCompanyDetailsOnWebServiceResponse>, UpdateCompanyDetailsOnWebServiceHandler>();
            container.Register<IRequestHandler<GetPayslipReportsRequest, GetPayslipReportsResponse>, GetPayslipReportsHandler>();
            container.Register<IRequestHandler<UploadPayslipFileRequest, UploadPayslipFileResponse>, UploadPayslipFileHandler>();
            container.Register<IRequestHandler<UploadP60FileRequest, UploadP60FileResponse>, UploadP60FileHandler>();
            container.Register<IRequestHandler<GetEmployeeUpdatesCountRequest, GetEmployeeUpdatesCountResponse>, GetEmployeeUpdatesCountHandler>();
        }

        #endregion
    }
}
