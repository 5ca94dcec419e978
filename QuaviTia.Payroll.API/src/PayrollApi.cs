using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security;
using AutoMapper;
using DryIoc;
using MediatR;
using MediatR.Pipeline;
using Microsoft.Extensions.Logging;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.API.Behaviours;
using QuaviTia.Payroll.API.Helpers;
using QuaviTia.Payroll.API.Session;
using QuaviTia.Payroll.Application.PayrollUser;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Services.Analytics;
using QuaviTia.Services.Analytics.Interfaces;
using QuaviTia.Services.Common;
using QuaviTia.Services.Common.Interfaces;
using QuaviTia.Services.Licencing;
using QuaviTia.Services.Licencing.Interfaces;

namespace QuaviTia.Payroll.API
{
    /// <summary>
    /// A DryIoc container holding the payroll session, the company database, the core payroll
    /// services and MediatR, into which the API modules register their controllers, handlers and
    /// repositories. The Shared module is loaded at once; any other module when one of its
    /// controllers is first asked for.
    /// </summary>
    public class PayrollApi : IPayrollApi
    {
        private readonly List<IApiModule> _loadedModules = new List<IApiModule>();
        private readonly object _modulesLock = new object();

        internal PayrollApi(IApiParameters apiParameters)
        {
            SecurityProtocolHelper.SetTLSVersion();

            // Modules may register a service the core registered before them; the later
            // registration is the one resolved.
            Container = new Container(rules => rules.WithTrackingDisposableTransients()
                .With(FactoryMethod.ConstructorWithResolvableArguments)
                .WithFactorySelector(Rules.SelectLastRegisteredFactory()));

            try
            {
                var sessionSettings = new SessionSettings(apiParameters);
                RegisterContainer(sessionSettings);
                SignIn(sessionSettings);
            }
            catch
            {
                Container.Dispose();
                throw;
            }
        }

        internal IContainer Container { get; }

        public T GetController<T>() where T : IBaseController
        {
            LoadModules(typeof(T).Assembly);
            return Container.Resolve<T>();
        }

        public void Dispose()
        {
            Container.Dispose();
        }

        private void RegisterContainer(SessionSettings sessionSettings)
        {
            //Register Session
            Container.RegisterInstance(typeof(ISessionSettings), sessionSettings);
            Container.RegisterInstance(typeof(IAccountInfo), sessionSettings.AccountInfo);

            //Register Persistence: the company database, opened for the signed-in user
            Container.RegisterDelegate(r => new ModelContext(sessionSettings.DatabasePath, sessionSettings.WorkgroupPath)
            {
                PayrollUser = sessionSettings.CurrentUser
            });
            Container.RegisterMany(new[] { typeof(UserRepository).Assembly },
                implType => implType.Namespace == typeof(UserRepository).Namespace
                    ? implType.GetImplementedServiceTypes().Where(t => t.Namespace == typeof(IUserRepository).Namespace).ToArray()
                    : null);

            //Register Domain Logic and Application
            RegisterCommandsAndQueries(typeof(IUserRepository).Assembly);
            Container.RegisterMany(new[] { typeof(GetPayrollUserHandler).Assembly }, type: Registrator.Interfaces);

            //Register Services
            Container.Register<IDataConsentService, DataConsentService>();
            Container.Register<ICommonService, CommonService>();
            Container.Register(typeof(IAnalyticsService), new DelegateFactory(r =>
                new AnalyticsService(r.Resolve<IAccountInfo>(), r.Resolve<IDataConsentService>(), r.Resolve<ILogger>())));

            //Register Licencing: the licence service is asked once per account for the session
            Container.Register<ILicencingService, LicencingService>();
            Container.Register<ILicencingSDKHandler, LicencingSdkHandler>();
            Container.Register<ILicencingSDKHandler, CachingLicencingSdkHandler>(Reuse.Singleton, setup: Setup.Decorator);

            //Register MediatR, with its pre- and post-processor behaviours
            Container.RegisterMany(new[] { typeof(IMediator).Assembly }, type: Registrator.Interfaces,
                made: Made.Of(FactoryMethod.ConstructorWithResolvableArguments));
            Container.RegisterDelegate<ServiceFactory>(r => t => r.Resolve(t));

            //Register API
            Container.Register<IUnitOfWorkProvider, UnitOfWorkProvider>();
            Container.RegisterInstance(Container);

            LoggerHelper.InitialiseLogger(Container);
            InitialiseAutoMapper();

            LoadModule(typeof(SharedModule));

            //pre- and post-processors; the licence information is fetched before anything else
            Container.Register(typeof(IRequestPreProcessor<>), typeof(PreProcessorLicenceInfoBehaviour<>));
            Container.Register(typeof(IRequestPreProcessor<>), typeof(PreProcessorLoggerBehaviour<>));
            Container.Register(typeof(IRequestPostProcessor<,>), typeof(PostProcessorAnalyticsBehaviour<,>));
            Container.Register(typeof(IRequestPostProcessor<,>), typeof(PostProcessorLoggerBehaviour<,>));
        }

        /// <summary>
        /// Signs the payroll user in with the user name and password the API was opened with.
        /// </summary>
        private void SignIn(SessionSettings sessionSettings)
        {
            GetPayrollUserResponse response;
            using (var unitOfWork = Container.Resolve<IUnitOfWorkProvider>().Start())
            {
                response = unitOfWork.Mediator.Send(new GetPayrollUserRequest
                {
                    Username = sessionSettings.UserStartupInfo.Username,
                    Initialisation = true
                }).GetAwaiter().GetResult();
            }

            if (!response.Succeeded)
            {
                throw new InvalidOperationException("The payroll users could not be read: " + string.Join("; ", response.Messages));
            }

            var password = sessionSettings.UserStartupInfo.Password ?? string.Empty;
            var user = string.IsNullOrEmpty(sessionSettings.UserStartupInfo.Username)
                ? null
                : response.Users.FirstOrDefault(u => u.Password == password);
            if (user == null)
            {
                throw new SecurityException("No Permission");
            }

            sessionSettings.CurrentUser = Container.Resolve<IMapper>().Map<IPayrollUser>(user);
        }

        private void RegisterCommandsAndQueries(params Assembly[] assembliesWithCommandsAndQueries)
        {
            foreach (var type in assembliesWithCommandsAndQueries
                .SelectMany(a => a.GetTypes())
                .Where(t => t.IsClass && !t.IsAbstract
                            && (typeof(IBaseCommand).IsAssignableFrom(t) || typeof(IBaseQuery).IsAssignableFrom(t))))
            {
                Container.Register(type, made: Made.Of(FactoryMethod.ConstructorWithResolvableArguments));
            }
        }

        private void InitialiseAutoMapper()
        {
            var profileTypes = _loadedModules.OfType<IUsesProfiles>().SelectMany(m => m.GetProfileTypes());
            var moduleAssemblies = _loadedModules.Select(m => m.GetType().Assembly);
            Container.RegisterInstance(MapperFactory.CreateMapper(profileTypes, moduleAssemblies), IfAlreadyRegistered.Replace);
        }

        /// <summary>
        /// Loads the API modules of the assembly that declares a controller.
        /// </summary>
        private void LoadModules(Assembly assembly)
        {
            foreach (var moduleType in assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && typeof(IApiModule).IsAssignableFrom(t)))
            {
                LoadModule(moduleType);
            }
        }

        /// <summary>
        /// Loads a module type at most once: it adds its registrations and its maps.
        /// </summary>
        private void LoadModule(Type moduleToLoad)
        {
            lock (_modulesLock)
            {
                if (_loadedModules.Any(m => m.GetType() == moduleToLoad))
                {
                    return;
                }

                Container.Register(moduleToLoad);
                if (Container.Resolve(moduleToLoad) is IApiModule module)
                {
                    module.RegisterContainer(Container);
                    _loadedModules.Add(module);

                    //re-initialise services in case new mappings are being registered
                    InitialiseAutoMapper();
                }
            }
        }
    }
}
