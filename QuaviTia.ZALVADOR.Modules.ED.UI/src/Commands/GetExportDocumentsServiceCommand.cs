/*
 * Connects to the payroll API for the company whose data path matches the command arguments, then
 * registers the resulting services in the view-model locator. The launcher first calls MakeCommand
 * with its arguments to build a fresh command carrying the credentials, company path, customer
 * identifier and serial number, and then calls Execute on that command. Execute finds the company,
 * logs in and checks the connection. When connected, it registers the API, the export-documents
 * app service and the reporting app service, and it sets the account and serial numbers on the app
 * service. CommandName links this factory to a shared service command identifier.
 */
using Druid.MVVM.WPF.ViewModel;
using ExportDocuments.AppServices.Interfaces;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.Launcher;
using System;
using System.Linq;
using Common.UI.Interfaces;
using Common.UI.Services;

namespace ED.UI.Commands
{
    public class GetExportDocumentsServiceCommand : ILauncherCommand, ILauncherCommandFactory
    {
        /// <summary>
        /// The locator that receives every registration made by Execute; MakeCommand hands this
        /// same locator to each command it builds.
        /// </summary>
        private readonly IViewModelLocator _container;

        public string CustomerIdentifier { get; set; }

        public string CustomerPostcode { get; set; }

        public string SerialNumber { get; set; }

        public string ProductIdentifier { get; set; }

        public string VersionNumber { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string CompanyDataPath { get; set; }

        public GetExportDocumentsServiceCommand(IViewModelLocator container)
        {
            _container = container;
        }

        public ICommandResult Execute()
        {
            try
            {
                var serviceLauncher = new ServiceLauncher();
                // The paths are compared through ToLowerInvariant, so "C:\Data" matches "c:\data".
                // When no company matches, company is null and is passed into the login as it is.
                // A null CompanyDataPath throws at this line, before any login is tried.
                var company = serviceLauncher.GetCompanies().FirstOrDefault(c => c.Path.ToLowerInvariant() == CompanyDataPath.ToLowerInvariant());
                var clientLogin = new ClientLogin() { UserName = Username, Password = Password, Company = company };
                var service = serviceLauncher.LoadService<IApi>(clientLogin);
                // Services are registered only when connected. A connection that fails throws
                // an InvalidOperationException.
                if (service.Connected())
                {
                    _container.RegisterInstance(service);

                    // The app service is registered first and only then given its account and
                    // serial numbers. The account number is taken from CustomerIdentifier.
                    var exportDocumentsAppService = service.Get<IExportDocumentsAppService>();
                    _container.RegisterInstance(exportDocumentsAppService);
                    exportDocumentsAppService.AccountNumber = this.CustomerIdentifier;
                    exportDocumentsAppService.SerialNumber = this.SerialNumber;

                    var reportingAppService = service.Get<IAppServiceReporting>();
                    _container.RegisterInstance(reportingAppService);
                }
                else
                {
                    throw new InvalidOperationException("The service did not connect.");
                }
            }
            catch (Exception)
            {
                // A bare throw passes every failure from lookup, login or registration up to the
                // caller with its original stack trace.
                throw;
            }

            // This line is reached only after the connection succeeded and all three registrations
            // finished.
            return CommandResult.True;
        }

        public string CommandName
        {
            get
            {
                // The name comes from ServiceCommandIdentifiers, not from
                // ExportDocumentsCommandIdentifiers.
                return ServiceCommandIdentifiers.GET_ONLINEPAYSLIPSSERVICE_COMMAND;
            }
        }

        /// <summary>
        /// Builds a new command on each call that shares this instance's locator. Only five
        /// argument values are copied, so CustomerPostcode, ProductIdentifier and VersionNumber
        /// stay null on the command it returns.
        /// </summary>
        public ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {
            return new GetExportDocumentsServiceCommand(_container)
            {
                Username = commandArguments.Username,
                Password = commandArguments.Password,
                CompanyDataPath = commandArguments.CompanyDataPath,
                CustomerIdentifier = commandArguments.CustomerIdentifier,
                SerialNumber = commandArguments.ProductSerialNumber
            };
        }

        /// <summary>
        /// A minimal login object that carries the user name, password and matched company into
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
