/*
 * Registers the payments services with a Ninject kernel. The configuration, connection manager and
 * user id provider come first; the authorisation manager, service agent factory, service agent and
 * app service follow. Each later binding pulls its constructor arguments from the kernel when it
 * is activated, so configuration and connections reach the factory and agent, and the agent
 * reaches AppServicePayments.
 */
using Ninject;
using Ninject.Modules;
using Payments.AppServices;
using Common.Services;
using Common.Services.Interfaces;
using Payments.AppServices.Interfaces;
using Payments.AppServices.User;
using Payments.ServiceAgents;
using Payments.ServiceAgents.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;

namespace Payments.Element
{
    public class AppServicesPaymentsModule : NinjectModule
    {
        public override void Load()
        {
            // No scope is set, so ServiceAgentConfig.Load runs again on every resolution.
            Bind<IServiceAgentConfig>().ToMethod(c => ServiceAgentConfig.Load());
            Bind<IConnectionManager>().To<ConnectionManager>();
            // A singleton, so the authorisation manager and the app service share one user id
            // provider.
            Bind<IUserIdProvider>().To<UserIdProvider>().InSingletonScope();

            // Argument names must match the constructor parameter names exactly, or activation
            // fails.
            Bind<IAuthorisationManager>().To<AuthorisationManager>()
                .WithConstructorArgument("config", c => c.Kernel.Get<IServiceAgentConfig>())
                .WithConstructorArgument("userIdProvider", c => c.Kernel.Get<IUserIdProvider>());

            Bind<IPaymentsServiceAgentFactory>().To<PaymentsServiceAgentFactory>()
                .WithConstructorArgument("config", c => c.Kernel.Get<IServiceAgentConfig>())
                .WithConstructorArgument("connectionManager", c => c.Kernel.Get<IConnectionManager>());

            Bind<IPaymentsServiceAgent>().To<PaymentsServiceAgent>()
                .WithConstructorArgument("authorisationManager", c => c.Kernel.Get<IAuthorisationManager>())
                .WithConstructorArgument("serviceClientFactory", c => c.Kernel.Get<IPaymentsServiceAgentFactory>())
                .WithConstructorArgument("connectionManager", c => c.Kernel.Get<IConnectionManager>());

            // The mapper, repository, external service and authorisation arguments are bound
            // outside this module, so the kernel must already be able to resolve them.
            Bind<IAppServicePayments>().To<AppServicePayments>()
                .WithConstructorArgument("mapperAssembly", c => c.Kernel.Get<IMappingContainerAssembly>())
                .WithConstructorArgument("manager", c => c.Kernel.Get<IRepositoryManager>())
                .WithConstructorArgument("serviceProvider", c => c.Kernel.Get<IExternalServiceProvider>())
                .WithConstructorArgument("authorisationProvider", c => c.Kernel.Get<IAuthorisation>())
                .WithConstructorArgument("paymentsServiceAgent", c => c.Kernel.Get<IPaymentsServiceAgent>())
                .WithConstructorArgument("userProvider", c => c.Kernel.Get<IUserIdProvider>());
        }
    }
}
