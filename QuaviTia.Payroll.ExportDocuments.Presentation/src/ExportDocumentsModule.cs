/*
 * Registers the export-documents module's services in a DryIoc container and lists the AutoMapper
 * profile types the module contributes. RegisterContainer is the single entry point: it registers
 * the controller, the MediatR request handlers, the repositories and operation services, a payload
 * logger, default options, and factory delegates for the ESS client API classes. The options are
 * registered before the API delegates, and each delegate reads the service URL from those options
 * when its API is resolved. GetProfileTypes works on its own, finding profile classes by
 * reflection over the persistence and infrastructure assemblies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using DryIoc;
using ESSClient.Api;
using MediatR;
using Microsoft.Extensions.Options;
using QuaviTia.Payroll.ExportDocuments.Application;
using QuaviTia.Payroll.ExportDocuments.Application.Handlers;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Persistence.IdCache;
using QuaviTia.Payroll.ExportDocuments.Persistence.Profiles;
using QuaviTia.Payroll.ExportDocuments.Persistence.Repositories;
using QuaviTia.Payroll.ExportDocuments.Persistence.Services;
using QuaviTia.Payroll.ExportDocuments.Presentation.Options;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Presentation
{
    /// <summary>
    /// Implements two host-facing contracts: one supplies mapping profiles and the other fills the
    /// container.
    /// </summary>
    public class ExportDocumentsModule : IApiModule, IUsesProfiles
    {
        /// <summary>
        /// Returns profile types rather than instances, so the caller decides how to build them.
        /// </summary>
        public IEnumerable<Type> GetProfileTypes()
        {
            // The persistence profiles are found by scanning the whole assembly that holds
            // CompanyRegistrationDetailsProfile. IsAssignableFrom also matches abstract subclasses
            // of Profile, so any such type is returned too.
            var persistenceProfileTypes =
                typeof(CompanyRegistrationDetailsProfile).Assembly.GetTypes()
                    .Where(t => typeof(Profile).IsAssignableFrom(t));

            // Union removes duplicates, so if ServiceGroupsProfile and EmploymentProfile share one
            // assembly, each of its types still appears once in this sequence.
            var infrastructureProfileTypes =
                typeof(ServiceGroupsProfile).Assembly.GetTypes()
                    .Union(typeof(EmploymentProfile).Assembly.GetTypes())
                    .Where(t => typeof(Profile).IsAssignableFrom(t));

            // Concat does not remove duplicates, so a type found by both scans appears twice.
            // ToList forces the reflection scan to run once here instead of on each enumeration.
            return persistenceProfileTypes.Concat(infrastructureProfileTypes).ToList();
        }

        /// <summary>
        /// Options are registered before the ESS API delegates, and those delegates resolve the
        /// options only when an API is requested. A later registration that replaces the options
        /// therefore still reaches the API classes.
        /// </summary>
        public void RegisterContainer(IContainer container)
        {
            RegisterControllers(container);
            RegisterHandlers(container);
            RegisterRepositories(container);
            // Each call here maps an interface to one implementation, so resolving the interface
            // builds that concrete class with its own dependencies injected.
            container.Register<IIdCacheOperations, IdCacheOperations>();
            container.Register<IDataPreparationOperations, ReportingHostDataPreparationOperations>();            
            container.Register<IExportDocumentsEmployeeOperations, EssClientExportDocumentsEmployeeOperations>();
            // Registered under its concrete type, so consumers must depend on PayloadLogger
            // itself, not on an interface.
            container.Register<PayloadLogger>();
            RegisterModuleOptions(container);
            RegisterESSInterfaces(container);
        }

        /// <summary>
        /// Internal and static, so it can be called on its own without the other registrations.
        /// </summary>
        internal static void RegisterControllers(IContainer container)
        {
            container.Register<IExportDocumentsController, ExportDocumentsController>();

        }

        /// <summary>
        /// MediatR finds a handler by the closed IRequestHandler&lt;TRequest, TResponse&gt; type. A
        /// request type not listed here has no handler from this module, and each pair needs
        /// exactly one registration.
        /// </summary>
        internal static void RegisterHandlers(IContainer container)
        {
            container.Register<IRequestHandler<StartCompanyRegistrationRequest, StartCompanyRegistrationResponse>, StartCompanyRegistrationHandler>();
            container.Register<IRequestHandler<GetCompanyRegistrationStatusRequest, GetCompanyRegistrationStatusResponse>, GetCompanyRegistrationStatusHandler>();
            container.Register<IRequestHandler<GetCompanyRegistrationSettingsRequest,GetCompanyRegistrationSettingsResponse>,GetCompanyRegistrationSettingsHandler>();
            container.Register<IRequestHandler<SetCompanyRegistrationSettingsRequest, SetCompanyRegistrationSettingsResponse>, SetCompanyRegistrationSettingsHandler>();
            container.Register<IRequestHandler<GetPayslipSettingsRequest, GetPayslipSettingsResponse>, GetPayslipSettingsHandler>();
            container.Register<IRequestHandler<SetPayslipSettingsRequest, SetPayslipSettingsResponse>, SetPayslipSettingsHandler>();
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
            container.Register<IRequestHandler<GetCompanySubDomainHRRequest, GetCompanySubDomainHRResponse>, GetCompanySubDomainHRHandler>();
            container.Register<IRequestHandler<GetEmployeesFromPayrollRequest, GetEmployeesFromPayrollResponse>, GetEmployeesFromPayrollHandler>();
            container.Register<IRequestHandler<GetP60SummariesRequest, GetP60SummariesResponse>, GetP60SummariesHandler>();
            container.Register<IRequestHandler<GetP60UploadDataRequest, GetP60UploadDataResponse>, GetP60UploadDataHandler>();
            container.Register<IRequestHandler<UploadP60sRequest, UploadP60sResponse>, UploadP60sHandler>();
            container.Register<IRequestHandler<UploadEmploymentsToWebServiceRequest, UploadEmploymentsToWebServiceResponse>, UploadEmploymentsToWebServiceHandler>();
            container.Register<IRequestHandler<UpdateCompanyDetailsOnWebServiceRequest, UpdateCompanyDetailsOnWebServiceResponse>, UpdateCompanyDetailsOnWebServiceHandler>();
            // When a request/response pair and its handler are added to the application layer,
            // they must also be registered here.
            container.Register<IRequestHandler<FilterAddedAndFailedUsersRequest, FilterAddedAndFailedUsersResponse>, FilterAddedAndFailedUsersHandler>();
        }

        /// <summary>
        /// Despite the method name, this also registers IExportDocumentsOperations with an ESS
        /// client implementation. The employee-level counterpart is registered separately in
        /// RegisterContainer.
        /// </summary>
        internal static void RegisterRepositories(IContainer container)
        {
            container.Register<IAccessRightsRepository, AccessRightsRepository>();
            container.Register<IUserAccessRightsRepository, UserAccessRightsRepository>();
            container.Register<ICompanyRegistrationDetailsRepository, CompanyRegistrationDetailsRepository>();
            container.Register<ICompanySetupDetailsRepository, CompanySetupDetailsRepository>();            
            container.Register<IExportDocumentsOperations, EssClientExportDocumentsOperations>();
            container.Register<IOnlineReportsEmployeeRepository, OnlineReportsEmployeeRepository>();
            container.Register<IPayslipsSummaryRepository, PayslipsSummaryRepository>();
            container.Register<IPayslipsFullRepository, PayslipsFullRepository>();
            container.Register<IHistoricalPayslipsEmployeeRepository, HistoricalPayslipsEmployeeRepository>();
            container.Register<IHistoricalPayslipsSummaryRepository, HistoricalPayslipsSummaryRepository>();
            container.Register<IHistoricalPayslipsFullRepository, HistoricalPayslipsFullRepository>();
            container.Register<IHistoricalPensionDataRepository, HistoricalPensionDataRepository>();
            container.Register<IP60SummaryRepository, P60SummaryRepository>();
            container.Register<IP60Repository, P60Repository>();
        }

        /// <summary>
        /// Adds a fallback only. A host that registered IOptions&lt;IExportDocumentsOptions&gt;
        /// before RegisterContainer runs keeps its own settings.
        /// </summary>
        private static void RegisterModuleOptions(IContainer container)
        {
            if (!container.IsRegistered<IOptions<IExportDocumentsOptions>>())
            {
                // Declaring the variable as IOptions<IExportDocumentsOptions> makes
                // RegisterInstance register it under that interface type. If the type were
                // inferred, it would be registered as IOptions<ExportDocumentsOptions>, and the
                // IsRegistered check and the API delegates would not find it. The values are
                // whatever defaults ExportDocumentsOptions sets.
                IOptions<IExportDocumentsOptions> defaultOptions = Microsoft.Extensions.Options.Options.Create(new ExportDocumentsOptions());
                container.RegisterInstance(defaultOptions);
            }
        }

        /// <summary>
        /// Registers each ESS client by its concrete class through a factory delegate. The
        /// constructor then receives only the service URL and is not wired by the container.
        /// </summary>
        private static void RegisterESSInterfaces(IContainer container)
        {
            // The delegate captures the container and resolves the options at the moment CoreApi
            // is resolved, not now. The ?. operator only covers a null options wrapper, and in
            // that case the URL passed in is null.
            container.RegisterDelegate(() => new CoreApi(container.Resolve<IOptions<IExportDocumentsOptions>>()?.Value.ServiceUrl));
            container.RegisterDelegate(() => new GroupsApi(container.Resolve<IOptions<IExportDocumentsOptions>>()?.Value.ServiceUrl));
            container.RegisterDelegate(() => new PersonGroupApi(container.Resolve<IOptions<IExportDocumentsOptions>>()?.Value.ServiceUrl));
            container.RegisterDelegate(() => new HRApi(container.Resolve<IOptions<IExportDocumentsOptions>>()?.Value.ServiceUrl));
            container.RegisterDelegate(() => new EmploymentApi(container.Resolve<IOptions<IExportDocumentsOptions>>()?.Value.ServiceUrl));
            container.RegisterDelegate(() => new EmployeeUpdateApi(container.Resolve<IOptions<IExportDocumentsOptions>>()?.Value.ServiceUrl));
            container.RegisterDelegate(() => new PayslipsApi(container.Resolve<IOptions<IExportDocumentsOptions>>()?.Value.ServiceUrl));
            container.RegisterDelegate(() => new SubscriptionApi(container.Resolve<IOptions<IExportDocumentsOptions>>()?.Value.ServiceUrl));
            container.RegisterDelegate(() => new P60sApi(container.Resolve<IOptions<IExportDocumentsOptions>>()?.Value.ServiceUrl));
            // All ten clients are built the same way and share one ServiceUrl. A per-API endpoint
            // would need a separate options value and a changed delegate.
            container.RegisterDelegate(() => new TaxYearsApi(container.Resolve<IOptions<IExportDocumentsOptions>>()?.Value.ServiceUrl));
        }
    }
}
