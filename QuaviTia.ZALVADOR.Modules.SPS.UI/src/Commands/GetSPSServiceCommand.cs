using System;
using System.Linq;

using Common.UI.Interfaces;
using Common.UI.Services;
using Druid.MVVM.WPF.ViewModel;
using Payments.AppServices.Interfaces;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.Launcher;

namespace SPS.UI.Commands
{
    /// <summary>
    /// Launcher command that logs in to the payroll service for one company data set and registers
    /// the API, payments and reporting services in the shared locator. It also acts as its own
    /// factory, so the shell can build a configured copy per launch.
    /// </summary>
    public class GetSPSServiceCommand : ILauncherCommand, ILauncherCommandFactory
    {
        private readonly IViewModelLocator _container;
        #region Properties

        public string CustomerIdentifier { get; set; }

        public string CustomerPostcode { get; set; }

        public string SerialNumber { get; set; }

        public string ProductIdentifier { get; set; }

        public string VersionNumber { get; set; }

        public GetSPSServiceCommand(IViewModelLocator container)
        {
            _container = container;
        }

        public string Username { get; set; }
        public string Password { get; set; }
        public string CompanyDataPath { get; set; }
        #endregion
        #region Interface Members

        /// <summary>
        /// Execute the command associated with this class.
        /// </summary>
        public ICommandResult Execute()
        {
            try
            {
                ServiceLauncher launcher = new ServiceLauncher();
                // Company paths are compared case-insensitively. If no company matches, Company
                // stays null and is still passed to the login.
                IClientCompany company =
                        launcher.GetCompanies().FirstOrDefault(c => c.Path.ToLowerInvariant() == CompanyDataPath.ToLowerInvariant());

                ClientLogin login = new ClientLogin { UserName = Username, Password = Password, Company = company };
                // The login credentials come from the properties that MakeCommand sets, so this
                // instance must have been built through the factory.
                IApi api = launcher.LoadService<IApi>(login);
                // Services are registered only when the connection succeeds. Otherwise nothing is
                // registered and the method throws.
                if (api.Connected())
                {
                    // The API instance is registered before the services taken from it, so later
                    // lookups of IApi and of both services resolve to the same session.
                    _container.RegisterInstance(api);

                    IAppServicePayments paymentsService = api.Get<IAppServicePayments>();
                    _container.RegisterInstance(paymentsService);

                    IAppServiceReporting reportingService = api.Get<IAppServiceReporting>();
                    _container.RegisterInstance(reportingService);
                }
                else
                {
                    throw new InvalidOperationException("Could not connect to the payroll service.");
                }
            }
            catch (Exception)
            {
                throw;
            }

            // The result is True when no exception escapes, which means the connection was made.
            return CommandResult.True;
        }

        public string CommandName { get { return ServiceCommandIdentifiers.GET_SPSSERVICE_COMMAND; } }

        /// <summary>
        /// Creates the command for launch by the shell.
        /// </summary>
        /// <param name="commandArguments">The arguments object passed to the command factory.</param>
        public ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {
            // Each launch gets a new command that shares this factory's locator, so registrations
            // made by Execute land in the same container.
            return new GetSPSServiceCommand(this._container)
            {
                Username = commandArguments.Username,
                Password = commandArguments.Password,
                CompanyDataPath = commandArguments.CompanyDataPath
            };
        }

        /// <summary>
        /// Minimal login object handed to the launcher. It only carries the values set in Execute.
        /// </summary>
        private class ClientLogin : IClientLogin
        {
            #region Interface Members

            /// <summary>
            /// Gets/Sets the Company.
            /// </summary>
            public IClientCompany Company { get; set; }

            /// <summary>
            /// Gets/Sets the username to login with.
            /// </summary>
            public string UserName { get; set; }

            /// <summary>
            /// Gets/Sets the password to login with.
            /// </summary>
            public string Password { get; set; }

            #endregion
        }
        #endregion

    }
}
