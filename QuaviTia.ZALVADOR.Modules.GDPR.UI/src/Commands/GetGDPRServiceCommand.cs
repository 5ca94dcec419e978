/*
 * Launcher command that also acts as its own factory. MakeCommand builds a fresh command from the
 * launcher arguments, and that command shares this factory's view-model locator. Execute finds the
 * company whose data path matches CompanyDataPath and logs on through a ServiceLauncher. When the
 * API reports it is connected, Execute registers the API, the GDPR app service and the reporting
 * app service in the locator so view models can resolve them. These registrations are made only by
 * Execute.
 */
using System;
using System.Linq;
using Common.UI.Interfaces;
using Common.UI.Services;
using Druid.MVVM.WPF.ViewModel;
using GDPR.AppServices.Interfaces;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.Launcher;

namespace GDPR.UI.Commands
{
    public class GetGDPRServiceCommand : ILauncherCommand, ILauncherCommandFactory
    {
        #region Constructor
        private readonly IViewModelLocator _container;
	    
        public GetGDPRServiceCommand(IViewModelLocator container)
        {
            _container = container;
        }
        #endregion

        #region ILauncherCommand Members
        public string CustomerIdentifier { get; set; }
        public string CustomerPostcode { get; set; }
        public string SerialNumber { get; set; }
        public string ProductIdentifier { get; set; }
        public string VersionNumber { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string CompanyDataPath { get; set; }

        public ICommandResult Execute()
        {
            try
            {
                var launcher = new ServiceLauncher();

                // Both paths are lowered with ToLowerInvariant, so "C:\Data\Co1" matches
                // "c:\data\co1". CompanyDataPath must be set, or lowering it throws. When no
                // company matches, company is null and is passed into the login unchanged.
                var company = launcher.GetCompanies().FirstOrDefault(c => c.Path.ToLowerInvariant() == CompanyDataPath.ToLowerInvariant());

                var logon = new ClientLogin { UserName = Username, Password = Password, Company = company};

                var api = launcher.LoadService<IApi>(logon);
                // When not connected nothing is registered and an exception is thrown.
                if (api.Connected())
                {
                    // The API is registered before the two app services are fetched from it. If
                    // either Get call throws, the API stays registered without them.
                    _container.RegisterInstance(api);

                    var gdpr = api.Get<IGDPRAppService>();
                    _container.RegisterInstance(gdpr);

                    var reporting = api.Get<IAppServiceReporting>();
                    _container.RegisterInstance(reporting);
                }
                else
                {
                    throw new InvalidOperationException("Could not connect to the company data service.");
                }
            }
            catch (Exception)
            {
                throw;
            }
            return CommandResult.True;
        }

        #endregion

        #region ILauncherCommandFactory Members

        /// <summary>
        /// The name this factory reports for its command comes from ServiceCommandIdentifiers, not
        /// from GDPRCommandIdentifiers.
        /// </summary>
        public string CommandName
        {
            get { return ServiceCommandIdentifiers.GET_GDPRSERVICE_COMMAND; }
        }

        public ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {
            // Only the user name, password and company data path are copied from the arguments.
            // The other properties stay null, and the new command writes into this factory's
            // locator.
            return new GetGDPRServiceCommand(_container) { Username = commandArguments.Username, Password = commandArguments.Password, CompanyDataPath = commandArguments.CompanyDataPath};
        }
        #endregion

        #region Nested type: ClientLogin

        /// <summary>
        /// Holds the credentials and the matched company, and is handed to LoadService in that
        /// form.
        /// </summary>
        private class ClientLogin : IClientLogin
        {
            public IClientCompany Company { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
        }
        #endregion
    }
}
