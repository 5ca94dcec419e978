/*
 * Connects to the company data service and registers the resulting API and three app services in
 * the shared view-model container, so later code can resolve them from it. MakeCommand builds a
 * new command that shares the same container and copies the credentials, company path, customer
 * identifier and serial number from the launcher arguments. Execute then finds the matching
 * company, logs in, and registers the services only when the connection succeeds.
 */
using System;
using System.Linq;
using Common.UI.Interfaces;
using Common.UI.Services;
using Druid.MVVM.WPF.ViewModel;
using ExportDocuments.AppServices.Interfaces;
using ImportTimesheets.AppServices.Interfaces;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.Launcher;

namespace ImportTimesheets.UI.Commands
{
    public class GetImportTimesheetServiceCommand : ILauncherCommand, ILauncherCommandFactory
    {
        private readonly IViewModelLocator _container;
        public string CustomerIdentifier { get; set; }
        public string CustomerPostcode { get; set; }
        public string SerialNumber { get; set; }
        public string ProductIdentifier { get; set; }
        public string VersionNumber { get; set; }

        public GetImportTimesheetServiceCommand(IViewModelLocator container)
        {
            _container = container;
        }


        public string Username { get; set; }

        public string Password { get; set; }

        public string CompanyDataPath { get; set; }

        public ICommandResult Execute()
        {
            try
            {
                var serviceLauncher = new ServiceLauncher();

                // Paths are compared lower-cased, so "C:\Data" matches "c:\data". If no path
                // matches, FirstOrDefault yields null and the login carries a null company.
                // CompanyDataPath must be non-null, or ToLowerInvariant throws.
                var company =
                    serviceLauncher.GetCompanies().FirstOrDefault(c =>
                        c.Path.ToLowerInvariant() == CompanyDataPath.ToLowerInvariant());

                var clientLogin = new ClientLogin
                {
                    UserName = Username,
                    Password = Password,
                    Company = company
                };

                var api = serviceLauncher.LoadService<IApi>(clientLogin);

                // When not connected, nothing is registered and an exception is thrown.
                if (api.Connected())
                {
                    // The API is registered before the app services that are fetched from it.
                    _container.RegisterInstance(api);

                    var appServiceexportdocuments = api.Get<IExportDocumentsAppService>();
                    // The account and serial number are copied onto the service before it is
                    // registered, so anything that resolves it sees them set.
                    appServiceexportdocuments.AccountNumber = CustomerIdentifier;
                    appServiceexportdocuments.SerialNumber = SerialNumber;
                    _container.RegisterInstance(appServiceexportdocuments);

                    var appServiceService = api.Get<IImportTimesheetsAppService>();
                    appServiceService.AccountNumber = CustomerIdentifier;
                    appServiceService.SerialNumber = SerialNumber;
                    _container.RegisterInstance(appServiceService);

                    // The reporting service is registered without account or serial details.
                    var appServiceReporting = api.Get<IAppServiceReporting>();
                    _container.RegisterInstance(appServiceReporting);
                }
                else
                {
                    throw new InvalidOperationException("Could not connect to the company data service.");
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, so every failure reaches the
                // caller.
                throw;
            }

            // This is reached only after a connected login has registered all four instances.
            return CommandResult.True;
        }

        public string CommandName => ServiceCommandIdentifiers.GET_TIMESHEETSSERVICE_COMMAND;


        /// <summary>
        /// Only these five properties are filled from the arguments.
        /// </summary>
        public ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {
            return new GetImportTimesheetServiceCommand(_container)
            {
                Username = commandArguments.Username,
                Password = commandArguments.Password,
                CompanyDataPath = commandArguments.CompanyDataPath,
                CustomerIdentifier = commandArguments.CustomerIdentifier,
                SerialNumber = commandArguments.ProductSerialNumber
            };
        }


        /// <summary>
        /// Carries the login details into LoadService.
        /// </summary>
        private class ClientLogin : IClientLogin
        {
            public IClientCompany Company { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
        }
    }
}
