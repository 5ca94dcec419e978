/*
 * Wires the compliance reporting module into a DryIoc container and lists the profile types it
 * supplies through IUsesProfiles. RegisterContainer runs four static helpers in turn, one per
 * layer: controllers, web services with their notification and error actions, repositories, and
 * MediatR request handlers. The controllers never call handlers directly. They send request
 * objects through a mediator, and the handler registrations here are what answer those requests.
 * The mail item cache is the only registration given an explicit reuse; every other registration
 * takes the container's default.
 */
using System;
using System.Collections.Generic;
using DryIoc;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ComplianceReporting.Application;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.ComplianceReporting.Persistence;
using QuaviTia.Payroll.ComplianceReporting.WebServices;
using QuaviTia.Payroll.Shared.Infrastructure.Persistence;

namespace QuaviTia.Payroll.ComplianceReporting.Presentation
{
    public class ComplianceReportingModule : IApiModule, IUsesProfiles
    {
        /// <summary>
        /// Builds and returns a new list on each call, so callers cannot change a shared instance.
        /// </summary>
        public IEnumerable<Type> GetProfileTypes()
        {
            return new List<Type>
            {
                typeof(SubmissionSettingsProfile),
                typeof(CompanyDetailsProfile)
            };
        }

        /// <summary>
        /// Each helper only adds registrations, so the four calls do not depend on one another for
        /// anything resolved at this point.
        /// </summary>
        public void RegisterContainer(IContainer container)
        {
            RegisterControllers(container);
            RegisterWebServices(container);
            RegisterPersistence(container);
            RegisterHandlers(container);
        }

        internal static void RegisterControllers(IContainer container)
        {
            container.Register<ISubmissionSettingsController, SubmissionSettingsController>();
            container.Register<IHmrcRtiController, HmrcRtiController>();
            container.Register<IHMRCController, HMRCController>();
        }

        private static void RegisterWebServices(IContainer container)
        {
            container.Register<IHMRCService, HMRCService>();
            container.Register<IRtiService, RtiService>();
            // Reuse.Singleton gives every consumer the same InMemoryMailItemCache for the
            // container's lifetime, so cached mail items persist across resolves.
            container.Register<IMailItemCache, InMemoryMailItemCache>(Reuse.Singleton);
            // The types from here on are registered under their own concrete type, with no
            // interface, so consumers must request the concrete class itself.
            container.Register<MailItemNotificationHandler>();
            container.Register<IncomingP6NotificationAction>();
            container.Register<IncomingP9NotificationAction>();
            container.Register<IncomingSL1NotificationAction>();
            container.Register<IncomingSL2NotificationAction>();
            container.Register<IncomingPGL1NotificationAction>();
            container.Register<IncomingPGL2NotificationAction>();
            container.Register<ActionErrEmployeeIsLeaver>();
            container.Register<ActionErrEmployeeNotFound>();
            container.Register<ActionErrInvalidTaxCode>();
            container.Register<IMailBoxFactory, MailBoxFactory>();
            container.Register<SageApplicationDataProvider>();
        }

        internal static void RegisterPersistence(IContainer container)
        {
            container.Register<ISubmissionSettingsRepository, SubmissionSettingsRepository>();
            container.Register<IMailboxEmployeeRepository, MailboxEmployeeRepository>();
            container.Register<IMailItemRepository, MailItemRepository>();
        }

        internal static void RegisterHandlers(IContainer container)
        {
            // Each handler is registered under its closed IRequestHandler<TRequest, TResponse>
            // interface, so the mediator finds it by the exact request and response pair that a
            // controller sends.
            container.Register<IRequestHandler<ApplyMailboxRequest, ApplyMailboxResponse>, ApplyMailboxHandler>();
            container.Register<IRequestHandler<CheckMailboxRequest, CheckMailboxResponse>, CheckMailboxHandler>();
            container.Register<IRequestHandler<LoadMailbodyRequest, LoadMailbodyResponse>, LoadMailbodyHandler>();
            container.Register<IRequestHandler<SubmitFpsRequest, SubmitFpsResponse>, SubmitFpsHandler>();
            container.Register<IRequestHandler<AreSubmissionsSettingsValidRequest, AreSubmissionsSettingsValidResponse>, AreSubmissionsSettingsValidHandler>();
            container.Register<IRequestHandler<GetSubmissionSettingsRequest, GetSubmissionSettingsResponse>, GetSubmissionSettingsHandler>();
        }
    }
}
