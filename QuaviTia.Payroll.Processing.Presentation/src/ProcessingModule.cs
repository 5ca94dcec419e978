/*
 * Wires the processing feature into the host by supplying AutoMapper profile types and registering
 * the controller, the repository and the two mediator request handlers in a DryIoc container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using DryIoc;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Processing.Application;
using QuaviTia.Payroll.Processing.Domain;
using QuaviTia.Payroll.Processing.Persistence;

namespace QuaviTia.Payroll.Processing.Presentation
{
    public class ProcessingModule : IApiModule, IUsesProfiles
    {
        /// <summary>
        /// Scans the assembly holding PayRunEmployeeRepository for every type assignable to
        /// Profile, then appends PayRunEmployeeProfile, so the result lists the profiles from that
        /// assembly plus this one.
        /// </summary>
        public IEnumerable<Type> GetProfileTypes() => typeof(PayRunEmployeeRepository).Assembly.GetTypes()
                .Where(t => typeof(Profile).IsAssignableFrom(t))
                .Append(typeof(PayRunEmployeeProfile));

        public void RegisterContainer(IContainer container)
        {
            RegisterControllers(container);
            RegisterPersistence(container);
            RegisterHandlers(container);
        }

        internal static void RegisterControllers(IContainer container)
        {
            container.Register<IPayRunEmployeeController, PayRunEmployeeController>();
        }

        internal static void RegisterPersistence(IContainer container)
        {
            container.Register<IPayRunEmployeeRepository, PayRunEmployeeRepository>();
        }

        internal static void RegisterHandlers(IContainer container)
        {
            // Each request and response pair is bound to its handler here, so both requests the
            // controller sends have a handler to resolve.
            container.Register<IRequestHandler<GetEmployeesAvailableToProcessRequest, GetEmployeesAvailableToProcessResponse>, GetEmployeesAvailableToProcessHandler>();
            container.Register<IRequestHandler<GetEmployeesMissingPreviousUpdateRequest, GetEmployeesMissingPreviousUpdateResponse>, GetEmployeesMissingPreviousUpdateHandler>();
        }
    }
}
