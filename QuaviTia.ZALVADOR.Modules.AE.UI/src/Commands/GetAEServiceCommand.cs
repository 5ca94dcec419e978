/*
 * Connects to the payroll service for the company whose database or folder path matches
 * CompanyDataPath, then registers the API and the AE, pension provider and reporting application
 * services in the view-model container. MakeCommand acts as the factory: it builds a new command
 * carrying the launcher's user name, password and company path, and Execute on that command does
 * the work. Later commands that resolve these services from the container, such as the AE licence
 * check, rely on this command having registered them first.
 */
using System;
using System.Linq;
using Common.UI.Interfaces;
using Common.UI.Services;
using Common.UI.Services.Commands;
using Druid.MVVM.WPF.ViewModel;
using SDK.API.Interfaces;
using SDK.Launcher;

namespace AE.UI.Commands
{
    /// <summary>
    /// Get the AE service
    /// Registertered it as an instance within the IOC container 
    /// </summary>
    public class GetAEServiceCommand : ILauncherCommand, ILauncherCommandFactory
    {
        public string CustomerIdentifier { get; set; }
        public string CustomerPostcode { get; set; }       
        public string SerialNumber { get; set; }
        public string ProductIdentifier { get; set; }
        public string VersionNumber { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string CompanyDataPath { get; set; }
        private readonly IViewModelLocator _container;

        public GetAEServiceCommand(IViewModelLocator container)
        {
            _container = container;
        }

        #region ILauncherCommand Implementaion        
        public ICommandResult Execute()
        {
            try
            {
                //get desired company
                ServiceLauncher launcher = new ServiceLauncher();
                // Picks the first company whose DatabasePath or Path equals CompanyDataPath,
                // ignoring case. A null path on a company, or a null CompanyDataPath, throws
                // inside the lambda and counts as no match. If nothing matches, company stays null
                // and is still placed in the login.
                IClientCompany company = launcher.GetCompanies().FirstOrDefault(c =>
                {
                    try
                    {
                        return
                            c.DatabasePath.ToLowerInvariant() == CompanyDataPath.ToLowerInvariant() ||
                            c.Path.ToLowerInvariant() == CompanyDataPath.ToLowerInvariant();
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                });

                ClientLogin login = new ClientLogin { UserName = Username, Password = Password, Company = company };
                // LoadService uses the login built above. Whether it actually connected is checked
                // next rather than assumed.
                IApi api = launcher.LoadService<IApi>(login);

                // The services are registered only when the API reports a connection; otherwise
                // nothing is registered and the command throws.
                if (api.Connected()) 
                { 
                    //register as an isntance within IOC containerer
                    _container.RegisterInstance(api);
                    // Each service is fetched from the connected API and registered under its own
                    // interface type, so view models and later commands can resolve it from the
                    // same container.
                    Autoenrolment.AppServices.Interfaces.IAppServiceAE aeService = api.Get<Autoenrolment.AppServices.Interfaces.IAppServiceAE>();
                    _container.RegisterInstance(aeService);

                    PensionProviders.AppServices.Interfaces.IAppServiceProviders providersService = api.Get<PensionProviders.AppServices.Interfaces.IAppServiceProviders>();
                    _container.RegisterInstance(providersService);

                    // global:: makes Reporting resolve from the root namespace rather than from
                    // any enclosing namespace.
                    global::Reporting.AppServices.Interfaces.IAppServiceReporting reportingService = api.Get<global::Reporting.AppServices.Interfaces.IAppServiceReporting>();
                    _container.RegisterInstance(reportingService);
                }                
                else
                {
                    throw new InvalidOperationException("Could not connect to the payroll service.");
                }
            }
            catch (Exception)
            {
                // The connection failure above and any other exception reach the caller unchanged.
                // True is returned only after every registration has run.
                throw;
            }

            return CommandResult.True;
        }

        public string CommandName
        {
            get { return ServiceCommandIdentifiers.GET_AESERVICE_COMMAND; }
        }
        #endregion

        #region MakeCommand
        /// <summary>
        /// Returns a new command that shares this container. CustomerIdentifier, SerialNumber and
        /// the other customer and product properties are not copied and stay null.
        /// </summary>
        public ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {
            GetAEServiceCommand command = new GetAEServiceCommand(_container);
            command.Username = commandArguments.Username;
            command.Password = commandArguments.Password;
            command.CompanyDataPath = commandArguments.CompanyDataPath;
            return command;
        }
        #endregion

        /// <summary>
        /// Minimal IClientLogin that carries the credentials and the chosen company into
        /// LoadService.
        /// </summary>
        private class ClientLogin : IClientLogin
        {
            public IClientCompany Company { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
        }
    }
}
