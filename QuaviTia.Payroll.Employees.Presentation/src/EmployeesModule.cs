/*
 * Wires the employees feature into a DryIoc container and reports its AutoMapper profile types.
 * RegisterContainer is the entry point. It registers controllers, the Ess web-service operations,
 * leaver, employee-update and import-cache persistence, and MediatR request handlers, mostly as
 * interface-to-class mappings. These calls only record registrations. DryIoc builds constructor
 * arguments when a service is resolved, so a class registered here fails at resolve time, not
 * during registration, if a dependency it needs was registered nowhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DryIoc;
using MediatR;
using QuaviTia.Cache.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Commands;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.ImportCache.Persistence.Repositories;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Employees.Application;
using QuaviTia.Payroll.Persistence.Profile;
using QuaviTia.Payroll.Persistence.Repositories;
using QuaviTia.Services.WebServices;
using QuaviTia.Services.WebServices.Interfaces;

namespace QuaviTia.Payroll.Employees.Presentation
{
    /// <summary>
    /// Registers this module into dependency injection
    /// </summary>
    public class EmployeesModule : IApiModule, IUsesProfiles
    {
        /// <summary>
        /// Automapper profiles
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Type> GetProfileTypes()
        {
            // Returns a new four-element array on every call, so callers cannot change a shared
            // list. Only the listed types are reported, so a new profile for this module has to be
            // added here.
            return new[]
            {
                 typeof(EmployeeUpdateProfile),
                 typeof(CompanyWatermarkProfile),
                 typeof(LeaverProfile),
                 typeof(EmployeeProfile)
            };
        }

        /// <summary>
        ///  Function to override the register container
        /// </summary>
        /// <param name="container">DryIoc container</param>
        public void RegisterContainer(DryIoc.IContainer container)
        {
            // Each step only records mappings, and dependencies are matched at resolve time. The
            // order of these four calls therefore does not matter, as long as all of them run
            // before anything from this module is resolved.
            RegisterControllers(container);
            RegisterWebServices(container);
            RegisterPersistence(container);
            RegisterHandlers(container);
        }

        /// <summary>
        ///  Registers controllers
        /// </summary>
        /// <param name="container">DryIOC contsiner</param>
        internal static void RegisterControllers(DryIoc.IContainer container)
        {
            // Controllers are registered by interface, so callers resolve IAutoEnrolmentController
            // and the rest rather than the concrete classes. No reuse is passed, so each one gets
            // the container's default reuse.
            container.Register<IAutoEnrolmentController, AutoEnrolmentController>();

            container.Register<ICompanyImportWaterMarkController, CompanyImportWaterMarkController>();
            container.Register<IEmployeeWaterMarkController, EmployeeWaterMarkController>();

            container.Register<IImportCachePersonController, ImportCachePersonController>();
            container.Register<IImportStarterController, ImportStarterController>();
            container.Register<ILeaverController, LeaverController>();
            container.Register<IPayrollPersonController, PayrollPersonController>();
            container.Register<IPayrollPersonValidationController, PayrollPersonValidationController>();
            container.Register<IStarterChecklistController, StarterChecklistController>();
            container.Register<IStarterController, StarterController>();
            // Under DryIoc's default rules, registering one of these interfaces again elsewhere
            // without a key appends a second default registration. Resolving that interface then
            // fails because it is ambiguous.
            container.Register<IUpdateEmployeesController, UpdateEmployeesController>();
        }

        /// <summary>
        /// This method is private, so these operations are registered only through
        /// RegisterContainer. The other three steps are internal and static, so other code in this
        /// assembly can call them on their own with just a container.
        /// </summary>
        private static void RegisterWebServices(DryIoc.IContainer container)
        {
            // These are six interface-to-class pairs, and none of them passes a Made or a reuse.
            // DryIoc therefore uses its default constructor selection, which expects a single
            // public constructor, and the container's default lifetime.
            container.Register<IEssCoreOperations, EssCoreOperations>();
            container.Register<IEssEmployeeUpdateOperations, EssEmployeeUpdateOperations>();
            container.Register<IEssEmploymentOperations, EssEmploymentOperations>();
            container.Register<IEssEmploymentServiceOperations, EssEmploymentServiceOperations>();
            container.Register<IEssLeaverOperations, EssLeaverOperations>();
            container.Register<IEssStarterOperations, EssStarterOperations>();
        }

        /// <summary>
        /// Registers persistence services
        /// </summary>
        /// <param name="container"></param>
        internal static void RegisterPersistence(DryIoc.IContainer container)
        {
            // Any other payroll repository a handler needs must come from another module's
            // registrations.
            container.Register<ILeaverRepository, LeaverRepository>();
            container.Register<IEmployeeUpdateRepository, EmployeeUpdateRepository>();

            // The import cache (the session's ImportCacheLocation) that starters, leavers and
            // employee updates fetched from the service are kept in, and its commands and queries.
            container.Register<ImportCache.Persistence.DbContext>();
            // The cache repositories are mapped from interfaces, but the context above is
            // registered as its own concrete type. Anything that depends on it must ask for that
            // class by name.
            container.Register<ICacheEmployeeRepository, CacheEmployeeRepository>();
            container.Register<ICacheEmployeeUpdateRepository, CacheEmployeeUpdateRepository>();
            // Scans every type in the assembly that holds AddEmployeeToImportCacheCommand and
            // keeps the classes that implement IBaseCommand or IBaseQuery. IsClass drops
            // interfaces and structs. For example, a new query class added to that assembly is
            // registered here with no change to this file.
            foreach (var type in typeof(AddEmployeeToImportCacheCommand).Assembly.GetTypes()
                .Where(t => t.IsClass
                            && (typeof(IBaseCommand).IsAssignableFrom(t) || typeof(IBaseQuery).IsAssignableFrom(t))))
            {
                // Each class is registered as itself, so consumers request the concrete command or
                // query type, not IBaseCommand or IBaseQuery. ConstructorWithResolvableArguments
                // lets DryIoc choose, at resolve time, a constructor whose parameters it can all
                // resolve, instead of requiring exactly one public constructor. If no constructor
                // qualifies, resolving that type throws.
                container.Register(type, made: Made.Of(FactoryMethod.ConstructorWithResolvableArguments));
            }
        }

        /// <summary>
        /// MediatR finds a handler by the exact IRequestHandler&lt;TRequest, TResponse&gt; type. If
        /// a request is sent without a matching mapping here or in another module, it fails with no
        /// handler found. The second type argument must be the response type that the request
        /// declares.
        /// </summary>
        internal static void RegisterHandlers(DryIoc.IContainer container)
        {
            // Compliance data handlers
            container.Register<IRequestHandler<GetEmployeesEligibleForAutoEnrolmentRequest, GetEmployeesEligibleForAutoEnrolmentResponse>,
                GetEmployeesEligibleForAutoEnrolmentHandler>();

            // CompanyImportWatermark
            container.Register<IRequestHandler<AddCompanyImportWatermarkRequest, AddCompanyImportWatermarkResponse>,
                AddCompanyImportWatermarkHandler>();
            container.Register<IRequestHandler<GetCompanyImportWatermarkRequest, GetCompanyImportWatermarkResponse>,
                GetCompanyImportWatermarkHandler>();

            // EmployeeWatermark
            container.Register<IRequestHandler<AddEmployeeWatermarkRequest, AddEmployeeWatermarkResponse>,
                AddEmployeeWatermarkHandler>();
            container.Register<IRequestHandler<GetEmployeeWatermarkRequest, GetEmployeeWatermarkResponse>,
                GetEmployeeWatermarkHandler>();

            // Import Cache Person
            container.Register<IRequestHandler<GetPersonRequest, GetPersonResponse>,
                GetPersonHandler>();
            // This export watermark handler is grouped under the import cache person comment, but
            // the grouping comments are only labels and have no effect on registration.
            container.Register<IRequestHandler<AddExportEmployeeWaterMarkRequest, AddExportEmployeeWaterMarkResponse>,
                AddExportEmployeeWaterMarkHandler>();

            container.Register<IRequestHandler<AddImportCachePersonRequest, AddImportCachePersonResponse>,
                AddImportCachePersonHandler>();
            container.Register<IRequestHandler<DeleteImportCachePersonAsyncRequest, DeleteImportCachePersonAsyncResponse>,
                DeleteImportCachePersonAsyncHandler>();
            container.Register<IRequestHandler<GetAllImportCachePersonRequest, GetAllImportCachePersonResponse>,
                GetAllImportCachePersonHandler>();

            container.Register<IRequestHandler<GetImportCacheLeaversCountRequest, GetImportCacheLeaversCountResponse>,
                GetImportCacheLeaversCountHandler>();
            container.Register<IRequestHandler<GetImportCacheLeaversRequest, GetImportCacheLeaversResponse>,
                GetImportCacheLeaversHandler>();

            container.Register<IRequestHandler<GetImportCacheStartersCountRequest, GetImportCacheStartersCountResponse>,
                GetImportCacheStartersCountHandler>();
            container.Register<IRequestHandler<GetImportCacheStartersRequest, GetImportCacheStartersResponse>,
                GetImportCacheStartersHandler>();
            // Moving a starter into payroll and uploading starters or their status to the service
            // are separate request types, each with its own handler. Removing any one of them
            // breaks only requests of that type.
            container.Register<IRequestHandler<ImportStarterToPayrollRequest, ImportStarterToPayrollResponse>,
                ImportStarterToPayrollHandler>();
            container.Register<IRequestHandler<UploadStartersToServiceRequest, UploadStartersToServiceResponse>,
                UploadStartersToServiceHandler>();
            container.Register<IRequestHandler<UploadStarterStatusToServiceRequest, UploadStarterStatusToServiceResponse>,
                UploadStarterStatusToServiceHandler>();

            // Leavers
            container.Register<IRequestHandler<AddLeaversRequest, AddLeaversResponse>,
                AddLeaversHandler>();
            container.Register<IRequestHandler<CountLeaversRequest, CountLeaversResponse>,
                CountLeaversHandler>();
            // This handler's request both fetches and caches leavers in one request. Adding,
            // counting and reading leavers back are separate requests registered around it.
            container.Register<IRequestHandler<GetAndCacheLeaversFromServiceRequest, GetAndCacheLeaversFromServiceResponse>,
                GetAndCacheLeaversFromServiceHandler>();
            container.Register<IRequestHandler<GetLeaversRequest, GetLeaversResponse>,
                GetLeaversHandler>();
            container.Register<IRequestHandler<MakeLeaverRequest, MakeLeaverResponse>,
                MakeLeaverHandler>();
            container.Register<IRequestHandler<UploadLeaverStatusToServiceRequest, UploadLeaverStatusToServiceResponse>,
                UploadLeaverStatusToServiceHandler>();
            container.Register<IRequestHandler<UploadLeaverToServiceRequest, UploadLeaverToServiceResponse>,
                UploadLeaverToServiceHandler>();
            // ValidateCacheEmployeeWithPayroll is listed under Leavers, while
            // ValidateUpdatedCacheEmployeeWithPayroll sits under Update Employees. They are
            // distinct request types, so each needs its own line.
            container.Register<IRequestHandler<ValidateCacheEmployeeWithPayrollRequest, ValidateCacheEmployeeWithPayrollResponse>,
                ValidateCacheEmployeeWithPayrollHandler>();
            container.Register<IRequestHandler<ValidateLeaverRequest, ValidateLeaverResponse>,
                ValidateLeaverHandler>();

            // MyDetails
            container.Register<IRequestHandler<AddPersonAsyncRequest, AddPersonAsyncResponse>,
                AddPersonAsyncHandler>();

            // Synchronous and Async variants, such as AddPersonRequest and AddPersonAsyncRequest,
            // are distinct request types with distinct handlers. Both must stay registered for
            // callers of either one to work.
            container.Register<IRequestHandler<AddPersonRequest, AddPersonResponse>,
                AddPersonHandler>();
            container.Register<IRequestHandler<CountActiveEmployeesRequest, CountActiveEmployeesResponse>,
                CountActiveEmployeesHandler>();
            container.Register<IRequestHandler<GetEmployeesWithInvalidNiCategoriesRequest, GetEmployeesWithInvalidNiCategoriesResponse>,
                GetEmployeesWithInvalidNiCategoriesHandler>();
            container.Register<IRequestHandler<GetPeopleRequest, GetPeopleResponse>,
                GetPeopleHandler>();
            container.Register<IRequestHandler<UpdatePersonAsyncRequest, UpdatePersonAsyncResponse>,
                UpdatePersonAsyncHandler>();
            container.Register<IRequestHandler<UpdatePersonRequest, UpdatePersonResponse>,
                UpdatePersonHandler>();

            // PayDetails
            container.Register<IRequestHandler<ValidatePaymentFrequenciesRequest, ValidatePaymentFrequenciesResponse>,
                ValidatePaymentFrequenciesHandler>();

            // Person
            container.Register<IRequestHandler<ValidatePersonRequest, ValidatePersonResponse>,
                ValidatePersonHandler>();

            // Person Validation
            container.Register<IRequestHandler<CalculateTaxCodeRequest, CalculateTaxCodeResponse>,
                CalculateTaxCodeHandler>();

            // Starters
            container.Register<IRequestHandler<AddStartersRequest, AddStartersResponse>,
                AddStartersHandler>();
            // Counting starters here is a different request from
            // GetImportCacheStartersCountRequest above. The two are kept apart because their
            // request types differ.
            container.Register<IRequestHandler<CountStartersRequest, CountStartersResponse>,
                CountStartersHandler>();
            container.Register<IRequestHandler<GetStartersFromServiceRequest, GetStartersFromServiceResponse>,
                GetStartersFromServiceHandler>();
            container.Register<IRequestHandler<GetStartersRequest, GetStartersResponse>,
                GetStartersHandler>();

            // Update Employees
            container.Register<IRequestHandler<AddEmployeeUpdatesToImportCacheRequest, AddEmployeeUpdatesToImportCacheResponse>,
                AddEmployeeUpdatesToImportCacheHandler>();
            container.Register<IRequestHandler<CountUpdatedEmployeesRequest, CountUpdatedEmployeesResponse>,
                CountUpdatedEmployeesHandler>();
            container.Register<IRequestHandler<GetUpdatedEmployeesRequest, GetUpdatedEmployeesResponse>,
                GetUpdatedEmployeesHandler>();
            // The fetch, import, reject and service update handlers in this group are registered
            // independently. Nothing in this method orders them, so the order between fetching
            // updates and sending status back is set by whoever sends the requests.
            container.Register<IRequestHandler<GetUpdateEmployeesFromServiceRequest, GetUpdateEmployeesFromServiceResponse>,
                GetUpdateEmployeesFromServiceHandler>();
            container.Register<IRequestHandler<ImportEmployeeUpdateToPayrollRequest, ImportEmployeeUpdateToPayrollResponse>,
                ImportEmployeeUpdateToPayrollHandler>();
            container.Register<IRequestHandler<RejectEmployeeUpdateToPayrollRequest, RejectEmployeeUpdateToPayrollResponse>,
                RejectEmployeeUpdateToPayrollHandler>();
            container.Register<IRequestHandler<UpdateEmployeesInServiceRequest, UpdateEmployeesInServiceResponse>,
                UpdateEmployeesInServiceHandler>();
            container.Register<IRequestHandler<UpdateEmployeesStatusInServiceRequest, UpdateEmployeesStatusInServiceResponse>,
                UpdateEmployeesStatusInServiceHandler>();
            container.Register<IRequestHandler<ValidateUpdatedCacheEmployeeWithPayrollRequest, ValidateUpdatedCacheEmployeeWithPayrollResponse>,
                ValidateUpdatedCacheEmployeeWithPayrollHandler>();
            // This is the last mapping in the method. A new request type for this module needs a
            // line like this one, with the request's own response type as the second type
            // argument.
            container.Register<IRequestHandler<ValidateUpdatedEmployeeRequest, ValidateUpdatedEmployeeResponse>,
                ValidateUpdatedEmployeeHandler>();
        }
    }
}
