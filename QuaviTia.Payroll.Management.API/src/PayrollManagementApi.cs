/*
 * Builds a DryIoc container holding services, MediatR handlers, request processors, AutoMapper and
 * controllers, and hands out controllers resolved from it. The constructor throws unless the
 * current WPF application carries the expected resource entry. It then sets the TLS version,
 * creates the container and registers everything once, using session settings built from the
 * supplied parameters. Modules loaded later add their own registrations, and each one causes the
 * mapper to be rebuilt.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using AutoMapper;
using AutoMapper.EquivalencyExpression;
using DryIoc;
using MediatR;
using MediatR.Pipeline;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.API.Behaviours;
using QuaviTia.Payroll.API.Helpers;
using QuaviTia.Payroll.Application.DataConsent.Handlers;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.DataConsent;
using QuaviTia.Payroll.Management.API.Behaviours;
using QuaviTia.Payroll.Management.API.Dto;
using QuaviTia.Payroll.Management.API.Interfaces;
using QuaviTia.Payroll.Management.API.Interfaces.Controllers;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Services.Analytics;
using QuaviTia.Services.Analytics.Interfaces;
using QuaviTia.Services.Common;
using QuaviTia.Services.Common.Interfaces;
using QuaviTia.Services.Licencing;
using QuaviTia.Services.Licencing.Interfaces;

#endregion

namespace QuaviTia.Payroll.Management.API;

public class PayrollManagementApi : IDisposable, IPayrollManagementApi
{
    /// <summary>
    /// Modules already registered, so LoadModule registers each module type at most once.
    /// </summary>
    private readonly List<IApiModule> _loadedModules = new();
    /// <summary>
    /// Set at the end of RegisterContainer so a repeated call does nothing.
    /// </summary>
    private bool _initialised;

    public PayrollManagementApi(IManagementApiParameters apiParameters)
    {
        if (!CheckSecurity())
            throw new SecurityException("No Permission");

        SecurityProtocolHelper.SetTLSVersion();

        // Tracking disposable transients lets the container dispose them with itself, and
        // constructor selection picks one whose arguments can all be resolved.
        Container = new Container(rules => rules.WithTrackingDisposableTransients()
            .With(FactoryMethod.ConstructorWithResolvableArguments));

        // The same AccountInfo object is later registered directly as IAccountInfo.
        RegisterContainer(new ManagementSessionSettings(new AccountInfo
        {
            AccountNumber = apiParameters.AccountNumber,
            ActivationKey = apiParameters.ActivationKey,
            SerialNumber = apiParameters.SerialNumber
        }, apiParameters.ApplicationDataPath));
    }

    internal IContainer Container { get; }

    private static string Key => "PayrollAPIModule.Key";

    private static string Value => "Sage50cloudPayroll";

    /// <summary>
    /// Controllers come from the API assembly scan in RegisterContainer and are resolved afresh on
    /// each call.
    /// </summary>
    public T GetController<T>() where T : IManagementBaseController
    {
        return Container.Resolve<T>();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    ~PayrollManagementApi() => Dispose();

    protected virtual void Dispose(bool disposing)
    {
        if (!disposing) return;
        Container?.Dispose();
    }

    private void RegisterContainer(IManagementSessionSettings managementSessionSettings)
    {
        if (_initialised)
            return;

        // Registered as an instance, so every resolver, including the licence pre-processor,
        // shares and mutates this one settings object.
        Container.RegisterInstance(typeof(IManagementSessionSettings), managementSessionSettings);

        //Register Services
        Container.Register<IDataConsentService, DataConsentService>();
        // The analytics service is built by this delegate on each resolve, and ILogger must be
        // registered before it is first resolved.
        Container.Register(typeof(IAnalyticsService), new DelegateFactory(r =>
        {
            var sessionSettings = Container.Resolve<IManagementSessionSettings>();
            var logger = Container.Resolve<ILogger>();
            var dataConsentService = Container.Resolve<IDataConsentService>();
            return new AnalyticsService(sessionSettings.AccountInfo, dataConsentService, logger);
        }));

        //Register Common
        Container.RegisterInstance(typeof(IAccountInfo), managementSessionSettings.AccountInfo);

        //Register MediatR
        Container.RegisterMany(new[] { typeof(IMediator).GetAssembly() }, type: Registrator.Interfaces,
            made: Made.Of(FactoryMethod.ConstructorWithResolvableArguments));

        // MediatR resolves handlers and processors through this ServiceFactory, which forwards to
        // the container.
        Container.RegisterDelegate<ServiceFactory>(r => t => r.Resolve(t));

        //Register Application
        Container.RegisterMany(new[] { typeof(GetConsentHandler).GetAssembly() }, type: Registrator.Interfaces);

        //Register Licencing
        Container.Register<ILicencingService, LicencingService>();
        Container.Register<ILicencingSDKHandler, LicencingSdkHandler>();
        // The caching handler is a singleton decorator wrapping the plain SDK handler, so
        // ILicencingSDKHandler resolves to the caching one.
        Container.Register<ILicencingSDKHandler, CachingLicencingSdkHandler>(Reuse.Singleton,
            setup: Setup.Decorator);

        //Register API
        Container.Register<IUnitOfWorkProvider, UnitOfWorkProvider>();

        // Keep leaves earlier registrations in place when the scan meets the same service type
        // again.
        Container.RegisterMany(new[] { typeof(IManagementBaseController).Assembly },
            implType => implType.GetImplementedServiceTypes(), ReflectionFactory.Of,
            ifAlreadyRegistered: IfAlreadyRegistered.Keep);

        //register the container
        Container.RegisterInstance(Container);

        //Initialise services
        LoggerHelper.InitialiseLogger(Container);
        InitialiseAutoMapper(Container);

        //dynamically register the Shared module    
        LoadModule(typeof(SharedModule));

        //behaviours: the MediatR registration above holds the pre- and post-processor behaviours
        // that make MediatR call the processors registered below; registering them again would run
        // every processor twice.

        //pre- and post-processors
        Container.Register(typeof(IRequestPreProcessor<>), typeof(PreProcessorLoggerBehaviour<>));
        // Two post-processors share this open type and two pre-processors share
        // IRequestPreProcessor, so each request runs all of them.
        Container.Register(typeof(IRequestPostProcessor<,>), typeof(PostProcessorAnalyticsBehaviour<,>));
        Container.Register(typeof(IRequestPostProcessor<,>), typeof(PostProcessorLoggerBehaviour<,>));

        //generic preprocessor to get the License Info from the api call
        Container.Register(typeof(IRequestPreProcessor<>), typeof(PreProcessorLicenceInfoManagementBehaviour<>));

        _initialised = true;
    }

    private static bool CheckSecurity()
    {
        // Passes only when a running WPF application holds Key in its resources and that entry's
        // string form equals Value.
        return System.Windows.Application.Current != null &&
               System.Windows.Application.Current.Resources.Contains(Key) &&
               System.Windows.Application.Current.Resources[Key].ToString() == Value;
    }

    private static void InitialiseAutoMapper(IContainer container)
    {
        var mapper = CreateMapper();
        // Replace swaps out any earlier mapper, so repeated calls install the newest
        // configuration.
        container.RegisterInstance(mapper, IfAlreadyRegistered.Replace);
    }

    private static IMapper CreateMapper()
    {
        return new MapperConfiguration(cfg =>
        {
            // The consent maps use MemberList.None, so no member list is validated for them.
            cfg.AddCollectionMappers();

            cfg.CreateMap<DataConsentDto, DataConsentSettings>(MemberList.None);
            cfg.CreateMap<DataConsentSettings, DataConsentDto>(MemberList.None);
        }).CreateMapper();
    }

    internal void LoadModule(Type moduleToLoad)
    {
        // Matches exact runtime types, so a subclass of a loaded module counts as new.
        if (_loadedModules.SingleOrDefault(m => m.GetType() == moduleToLoad) == null)
        {
            Container.Register(moduleToLoad);
            // A type that is not an IApiModule is still registered in the container but is not
            // recorded in _loadedModules.
            if (Container.Resolve(moduleToLoad) is IApiModule module)
            {
                module.RegisterContainer(Container);
                _loadedModules.Add(module);

                //re-initialise services in case new mappings are being registered
                InitialiseAutoMapper(Container);
            }
        }
    }
}
