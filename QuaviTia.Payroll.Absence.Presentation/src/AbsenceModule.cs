/*
 * Wires the absence feature into a DryIoc container and lists the AutoMapper profile types it
 * needs. GetProfileTypes scans the assembly that defines CacheEmployeeAbsenceRepository for
 * Profile types and adds MappingProfile to them. RegisterContainer binds each MediatR request type
 * to its handler, then the two controllers, the repositories, the import-cache DbContext, the
 * ESS-backed operations and the ESSClient API. It ends by registering every command and query
 * class found in the handlers' assembly.
 */
using System;
using System.Linq;
using System.Reflection;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Absence.Application.Handlers;
using QuaviTia.Payroll.Absence.Application.Interfaces;
using QuaviTia.Payroll.Absence.Domain.Logic.Interfaces;
using QuaviTia.Payroll.Absence.Persistence.Repository;
using QuaviTia.Payroll.Absence.WebServices;
using DryIoc;
using ESSClient.Api;
using MediatR;
using QuaviTia.Payroll.Common;
using IContainer = DryIoc.IContainer;
using Profile = AutoMapper.Profile;

namespace QuaviTia.Payroll.Absence.Presentation
{
    public class AbsenceModule : IApiModule, IUsesProfiles
    {
        public System.Collections.Generic.IEnumerable<Type> GetProfileTypes()
        {
            // Only the assembly that holds CacheEmployeeAbsenceRepository is scanned, so profiles
            // elsewhere are picked up only through the appended MappingProfile.
            return typeof(CacheEmployeeAbsenceRepository)
                .Assembly
                .GetTypes()
                .Where(t => typeof(Profile).IsAssignableFrom(t))
                .Append(typeof(MappingProfile));
        }
        
        public void RegisterContainer(IContainer container)
        {
            // MediatR resolves IRequestHandler<TRequest, TResponse> from the container on each
            // Send, so each request type needs exactly one binding whose type arguments match the
            // handler's.
            container.Register<IRequestHandler<Application.Requests.GetEmployeeAbsencesFromServiceRequest, Application.Responses.GetEmployeeAbsencesFromServiceResponse>, GetEmployeeAbsencesFromServiceHandler>();
            container.Register<IRequestHandler<Application.Requests.GetPayrollEmployeeAbsencesRequest, Application.Responses.GetPayrollEmployeeAbsencesResponse>, GetPayrollEmployeeAbsenceHandler>();
            container.Register<IRequestHandler<Application.Requests.AddEmployeeAbsencesToImportCacheRequest, Application.Responses.AddEmployeeAbsencesToImportCacheResponse>, AddEmployeeAbsencesToImportCacheHandler>();
            container.Register<IRequestHandler<Application.Requests.DeleteAbsencesFromCacheAsyncRequest, Application.Responses.DeleteAbsencesFromCacheAsyncResponse>, DeleteAbsencesFromCacheAsyncHandler>();
            container.Register<IRequestHandler<Application.Requests.UpdateAbsenceStatusInServiceAsyncRequest, Application.Responses.UpdateAbsenceStatusInServiceAsyncResponse>, UpdateAbsenceStatusInServiceAsyncHandler>();
            container.Register<IRequestHandler<Application.Requests.CountEmployeeAbsencesRequest, Application.Responses.CountEmployeeAbsencesResponse>, CountEmployeeAbsencesHandler>();
            // The response type sits in the Application namespace rather than
            // Application.Responses; it must match the handler's declared response type exactly or
            // Send will not find the handler.
            container.Register<IRequestHandler<Application.Requests.GetEmployeeAbsencesFromCacheRequest, Application.GetEmployeeAbsencesFromCacheResponse>, GetEmployeeAbsencesFromCacheHandler>();
            container.Register<IRequestHandler<Application.Requests.ImportAbsencesToPayrollAsyncRequest, Application.Responses.ImportAbsencesToPayrollAsyncResponse>, ImportAbsencesToPayrollAsyncHandler>();
            container.Register<IRequestHandler<Application.Requests.UpdateActionedAbsencesRequest, Application.Responses.UpdateActionedAbsencesResponse>, UpdateActionedAbsencesHandler>();
            container.Register<IRequestHandler<Application.Requests.DeleteNotificationAbsencesRequest, Application.Responses.DeleteNotificationAbsencesResponse>, DeleteNotificationAbsencesHandler>();
           
            
            // The controllers take IMapper, IUnitOfWorkProvider and ISessionSettings, which are
            // not registered here, so resolving them depends on the container already holding
            // those services.
            container.Register<IImportAbsenceController, ImportAbsenceController>();
            container.Register<IAbsenceNotificationController, AbsenceNotificationController>();
            container.Register<ICacheEmployeeAbsenceRepository, CacheEmployeeAbsenceRepository>();
            // The import cache the cached absences are kept in (the session's ImportCacheLocation).
            container.Register<QuaviTia.ImportCache.Persistence.DbContext>();
            container.Register<IPayrollEmployeeAbsenceNotificationRepository, PayrollEmployeeAbsenceNotificationRepository>();
            // The operations interface gets the ESS-backed implementation, and the ESSClient API
            // client is registered beside it.
            container.Register<IEmployeeAbsenceOperations, EssEmployeeAbsenceOperations>();
            container.Register<IEmployeeAbsenceApi,EmployeeAbsenceApi>();
            
            // Only the handlers' assembly is passed, so command and query classes in other
            // assemblies are not registered.
            RegisterCommandsAndQueries(container, typeof(GetEmployeeAbsencesFromServiceHandler).Assembly);
        }

        /// <summary>
        /// Each class that implements IBaseCommand or IBaseQuery is registered as its own service
        /// type; with no assemblies passed, nothing is registered.
        /// </summary>
        private static void RegisterCommandsAndQueries(IContainer container, params Assembly[] assembliesWithCommandsAndQueries)
        {
            var commandType = typeof(IBaseCommand);
            var queryType = typeof(IBaseQuery);
            
            // Distinct keeps one entry per type, so passing the same assembly twice still
            // registers each class once.
            var multipleTypes = assembliesWithCommandsAndQueries.SelectMany(s => s.GetTypes())
                .Where(p => p.IsClass() && (commandType.IsAssignableFrom(p) || queryType.IsAssignableFrom(p))).Distinct();

            foreach (var serviceType in multipleTypes)
            {
                // ConstructorWithResolvableArguments has DryIoc choose a constructor whose
                // parameters it can all resolve, instead of requiring a single public constructor.
                container.Register(serviceType, made: Made.Of(FactoryMethod.ConstructorWithResolvableArguments));
            }
        }
    }
}
