/*
 * Wires the wage verification feature into a DryIoc container and supplies the AutoMapper profile
 * types. RegisterContainer binds each controller interface to its class and each MediatR
 * request/response pair to one handler. It registers the application commands and queries found by
 * reflection and binds services and repositories. Services that need API paths are built through
 * delegates that read PayrollSettings when resolved. Its last step adds Sentry logging to the NLog
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using DryIoc;
using MediatR;
using Sage.AuthService.Client.Library.Common;
using Sage.AuthService.Client.Library.Common.Interfaces;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Application;
using QuaviTia.Payroll.WageVerification.Domain;
using QuaviTia.Payroll.WageVerification.Infrastructure.Persistence;
using QuaviTia.Payroll.WageVerification.Infrastructure.Services;
using QuaviTia.Payroll.WageVerification.Presentation.Logging;

namespace QuaviTia.Payroll.WageVerification.Presentation
{
    public class WageVerificationModule : IApiModule, IUsesProfiles
    {
        public IEnumerable<Type> GetProfileTypes()
        {
            // Scans the assembly holding WageVerificationWatermarkRepository for every type
            // assignable to AutoMapper's Profile. ProfileMapper is then appended to the end
            // unconditionally.
            return typeof(WageVerificationWatermarkRepository)
                .Assembly
                .GetTypes()
                .Where(t => typeof(Profile).IsAssignableFrom(t))
                .Append(typeof(ProfileMapper));
        }

        public void RegisterContainer(IContainer container)
        {
            // Presentation
            container.Register<IWageVerificationController, WageVerificationController>();
            // Each request/response pair gets one handler registration, keyed by the closed
            // IRequestHandler interface.
            container.Register<IRequestHandler<GetConsentStatusRequest, GetConsentStatusResponse>, GetConsentStatusHandler>();
            container.Register<IRequestHandler<GetHasAccessRightsRequest, GetHasAccessRightsResponse>, GetHasAccessRightsHandler>();
            container.Register<IRequestHandler<GetRequiresConsentRequest, GetRequiresConsentResponse>, GetRequiresConsentHandler>();
            container.Register<IRequestHandler<GetWageVerificationPayloadRequest, GetWageVerificationPayloadResponse>, GetWageVerificationPayloadHandler>();
            container.Register<IRequestHandler<InvokeUploadToolRequest, InvokeUploadToolResponse>, InvokeUploadToolHandler>();
            container.Register<IRequestHandler<PatchWageVerificationStatusRequest, PatchWageVerificationStatusResponse>, PatchCompanyWageVerificationStatusHandler>();
            container.Register<IRequestHandler<RegisterCompanyForWageVerificationRequest, RegisterCompanyForWageVerificationResponse>, RegisterCompanyForWageVerificationHandler>();
            container.Register<IRequestHandler<RevokeConsentStatusRequest, RevokeConsentStatusResponse>, RevokeConsentStatusHandler>();
            container.Register<IRequestHandler<SetConsentStatusRequest, SetConsentStatusResponse>, SetConsentStatusHandler>();
            container.Register<IRequestHandler<SynchroniseConsentDataRequest, SynchroniseConsentDataResponse>, SynchroniseConsentDataHandler>();
            container.Register<IRequestHandler<UpdateWageVerificationEmployeesRequest, UpdateWageVerificationEmployeesResponse>, UpdateWageVerificationEmployeesHandler>();
            container.Register<IRequestHandler<UpdateWageVerificationReminderRequest, UpdateWageVerificationReminderResponse>, UpdateWageVerificationReminderHandler>();
            container.Register<IRequestHandler<UploadAllDataRequest, UploadAllDataResponse>, UploadAllDataHandler>();
            
            // Infrastructure
            container.Register<IWageVerificationPayloadWriter, WageVerificationPayloadFileWriter>();

            // Application
            container.RegisterDelegate<IWageVerificationService>(r => new WageVerificationService(
                PayrollSettings.FromFile().WageVerification.BaseApiPath, 
                r.Resolve<IWageVerificationPayloadWriter>(IfUnresolved.Throw),
                r.Resolve<Microsoft.Extensions.Logging.ILogger<WageVerificationService>>(IfUnresolved.Throw)
            ));

            // The use cases the handlers are built from
            foreach (var type in typeof(UploadAllDataCommand).Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && (typeof(IBaseCommand).IsAssignableFrom(t) || typeof(IBaseQuery).IsAssignableFrom(t))))
            {
                // Each concrete command or query class in the application assembly is registered
                // as its own type. ConstructorWithResolvableArguments lets DryIoc pick the
                // constructor whose parameters it can resolve. For example, with (A) and (A, B)
                // constructors where B is unregistered, the class is built with (A).
                container.Register(type, made: Made.Of(FactoryMethod.ConstructorWithResolvableArguments));
            }
            container.Register<QuaviTia.Payroll.WageVerification.Application.HashGenerator>();
            // Registered explicitly with the same constructor selection as the scanned classes.
            container.Register<EmployeeConsentSynchroniser>(made: Made.Of(FactoryMethod.ConstructorWithResolvableArguments));
            // The settings file is read inside the delegate each time it runs, not at
            // registration, as with the service delegate above. IKeyStorage is also resolved only
            // then, so its binding further down is in place. A missing logger or key storage
            // throws at resolution.
            container.RegisterDelegate(r => new ApiWrapperFactory(
                PayrollSettings.FromFile().WageVerification.AuthServiceApiPath,
                PayrollSettings.FromFile().WageVerification.TokenServiceApiPath,
                r.Resolve<IKeyStorage>(IfUnresolved.Throw),
                r.Resolve<Microsoft.Extensions.Logging.ILogger<ApiWrapper>>(IfUnresolved.Throw)));

            // Auth-service controller plus four handlers whose request names match the interface's
            // four methods.
            container.Register<IAuthServiceController, AuthServiceController>();
            container.Register<IRequestHandler<GetSTSCaptchaUrlRequest, GetSTSCaptchaUrlResponse>, GetSTSCaptchaUrlHandler>();
            container.Register<IRequestHandler<GetTokenRequest, GetTokenResponse>, GetTokenHandler>();
            container.Register<IRequestHandler<GetWatermarkCompanyRequest, GetWatermarkCompanyResponse>, GetWatermarkCompanyHandler>();
            container.Register<IRequestHandler<RegisterOrganisationRequest, RegisterOrganisationResponse>, RegisterOrganisationHandler>();

            container.Register<IWageVerificationWatermarkRepository, WageVerificationWatermarkRepository>();
            container.Register<ILiteDbConnector, LiteDbConnector>();
            container.Register<IWageVerificationPayloadRepository, WageVerificationPayloadRepository>();
            container.Register<IWageVerificationEmployeeRepository, WageVerificationEmployeeRepository>();
            container.Register<IWageVerificationUpdateStatusRepository, WageVerificationUpdateStatusRepository>();
            container.Register<ICompanyRegistrationRepository, CompanyRegistrationRepository>();
            container.Register<IOnlineServiceEmployeeRepository, OnlineServiceEmployeeRepository>();
            // This is the key storage the ApiWrapperFactory delegate receives.
            container.Register<IKeyStorage, WatermarkCompanyKeyStorage>();

            // Runs after every binding above. It returns early when settings disable Sentry or
            // NLog has no configuration. IAccountInfo, not registered here, is resolved with
            // ReturnDefault, so its absence only leaves the Sentry user id unset.
            SentryLoggingHelper.AddSentryLoggingIfRequired(container);
        }
    }
}
