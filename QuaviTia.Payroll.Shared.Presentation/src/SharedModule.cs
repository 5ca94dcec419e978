/*
 * Registers the shared payroll module's services in a DryIoc container and lists the AutoMapper
 * profile types it contributes. RegisterContainer is the entry point: it adds controllers,
 * repositories, MediatR handlers and the payroll dates provider as explicit interface-to-class
 * pairs, then scans one assembly for command and query classes. The helpers share no state beyond
 * the container passed in.
 */
using DryIoc;

using QuaviTia.Payroll.Application;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Persistence.Repositories;
using QuaviTia.Payroll.Shared.Application;
using QuaviTia.Payroll.Shared.Domain;
using QuaviTia.Payroll.Shared.Infrastructure.Persistence;
using QuaviTia.Services.WebServices;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public class SharedModule : IApiModule, IUsesProfiles
    {
        /// <summary>
        /// Builds a new list on every call, so a caller that adds or removes entries does not
        /// change what later calls return.
        /// </summary>
        public IEnumerable<Type> GetProfileTypes()
        {
            return new List<Type>
            {
                typeof(SharedProfile),
                typeof(ActivityProfile),
                typeof(CompanyAddressProfile),
                typeof(CompanyDetailsProfile),
                typeof(EssMappingProfile)
            };
        }

        public void RegisterContainer(IContainer container)
        {
            RegisterControllers(container);
            RegisterPersistence(container);
            RegisterHandlers(container);
            RegisterOthers(container);
            // GetCompanyDetailsQuery only marks its assembly; every command and query class in
            // that assembly is picked up, and more assemblies can be scanned by adding arguments.
            RegisterCommandsAndQueries(container,
                typeof(GetCompanyDetailsQuery).Assembly);
        }

        /// <summary>
        /// Each interface gets one implementation with the container's default reuse, which in
        /// DryIoc is transient unless the container rules set otherwise.
        /// </summary>
        internal static void RegisterControllers(IContainer container)
        {
            container.Register<IActivityController, ActivityController>();
            container.Register<IAnalyticsController, AnalyticsController>();
            container.Register<ICompanyController, CompanyController>();
            container.Register<ILicenseController, LicenseController>();
            container.Register<IFileController, FileController>();
            container.Register<IPayrollUserController, PayrollUserController>();
        }

        internal static void RegisterPersistence(IContainer container)
        {
            container.Register<ICompanyDetailsRepository, CompanyDetailsRepository>();
            container.Register<IActivityRepository, ActivityRepository>();
            container.Register<ICompanyAddressRepository, CompanyAddressRepository>();
            // The service type is written in full, so it is the ICompanyWatermarkRepository from
            // Domain.Logic.Interfaces.Persistence whatever the imported namespaces contain.
            container.Register<QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence.ICompanyWatermarkRepository, CompanyWatermarkRepository>();
        }

        /// <summary>
        /// MediatR resolves a request's handler through the container by its closed
        /// IRequestHandler&lt;TRequest, TResponse&gt; type, so each new request type must be added
        /// here by hand or sending it finds no handler.
        /// </summary>
        internal static void RegisterHandlers(IContainer container)
        {
            container.Register<MediatR.IRequestHandler<AddGlobalLockRequest, AddGlobalLockResponse>, AddGlobalLockHandler>();
            container.Register<MediatR.IRequestHandler<AddThirdPartyGlobalLockRequest, AddThirdPartyGlobalLockResponse>, AddThirdPartyGlobalLockHandler>();
            container.Register<MediatR.IRequestHandler<GetAllActivityRequest, GetAllActivityResponse>, GetAllActivityHandler>();
            container.Register<MediatR.IRequestHandler<RemoveGlobalLockRequest, RemoveGlobalLockResponse>, RemoveGlobalLockHandler>();
            container.Register<MediatR.IRequestHandler<RemoveLocksAsyncRequest, RemoveLocksAsyncResponse>, RemoveLocksAsyncHandler>();
            container.Register<MediatR.IRequestHandler<TrackCompanyWageVerificationErrorsRequest, TrackCompanyWageVerificationErrorsResponse>, TrackCompanyWageVerificationErrorsHandler>();
            container.Register<MediatR.IRequestHandler<TrackWageVerificationConsentSkippedRequest, TrackWageVerificationConsentSkippedResponse>, TrackWageVerificationConsentSkippedHandler>();
            container.Register<MediatR.IRequestHandler<GetPayrollDatesRequest, GetPayrollDatesResponse>, GetPayrollDatesHandler>();
            container.Register<MediatR.IRequestHandler<GetCompanyDetailsRequest, GetCompanyDetailsResponse>, GetCompanyDetailsHandler>();
            container.Register<MediatR.IRequestHandler<GetCustomerTypeRequest, GetCustomerTypeResponse>, GetCustomerTypeHandler>();
            container.Register<MediatR.IRequestHandler<GetEmployeeLimitRequest, GetEmployeeLimitResponse>, GetEmployeeLimitHandler>();
            container.Register<MediatR.IRequestHandler<GetHasAnnualAccessRequest, GetHasAnnualAccessResponse>, GetHasAnnualAccessHandler>();
            container.Register<MediatR.IRequestHandler<DeleteFileRequest, DeleteFileResponse>, DeleteFileHandler>();
        }

        /// <summary>
        /// Registers each matching class under its own concrete type, not under IBaseCommand or
        /// IBaseQuery, so consumers must ask for the concrete class.
        /// </summary>
        private static void RegisterCommandsAndQueries(IContainer container, params Assembly[] assembliesWithCommandsAndQueries)
        {
            var commandType = typeof(QuaviTia.Common.Domain.Logic.Interfaces.Persistence.IBaseCommand);
            var queryType = typeof(QuaviTia.Common.Domain.Logic.Interfaces.Persistence.IBaseQuery);

            // Assembly.GetTypes throws ReflectionTypeLoadException if any type cannot be loaded,
            // stopping registration; Distinct only matters when one assembly is passed twice.
            foreach (var type in assembliesWithCommandsAndQueries
                .SelectMany(s => s.GetTypes())
                .Where(p => ReflectionTools.IsClass(p) && (commandType.IsAssignableFrom(p) || queryType.IsAssignableFrom(p)))
                .Distinct())
            {
                // ConstructorWithResolvableArguments lets DryIoc choose a constructor whose
                // parameters it can all resolve, so classes with several constructors can still be
                // registered.
                container.Register(type,
                    made: Made.Of(FactoryMethod.ConstructorWithResolvableArguments));
            }
        }

        internal static void RegisterOthers(IContainer container)
        {
            container.Register<IPayrollDatesProvider, PayrollDatesProvider>();
        }
    }
}
