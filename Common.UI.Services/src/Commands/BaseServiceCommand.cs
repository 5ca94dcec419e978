/*
 * Logs into one company's data through a service launcher and, once the API reports a connection,
 * hands it to a subclass to register its services. A subclass supplies the command name, a factory
 * method and the RegisterServices hook. Callers set the credential and company path properties
 * before calling Execute or ConnectCompany, which run the same lookup, login and connection check.
 * SlsConfig is one static object shared by every subclass.
 */
using System;
using System.Net;
using System.Linq;
using Common.UI.Interfaces;
using QuaviTia.SSDP.SLS.Core;
using SDK.API.Interfaces;
using SDK.Launcher;
using Druid.MVVM.WPF.ViewModel;

namespace Common.UI.Services.Commands
{
    public abstract class BaseServiceCommand : ILauncherCommand, ILauncherCommandFactory
    {
        protected IViewModelLocator _container;
        static SLSConfig _slsConfig;

        /// <summary>
        /// Called only after the API reports it is connected, so implementations can rely on a live
        /// connection.
        /// </summary>
        protected abstract void RegisterServices(IApi api);
        public abstract string CommandName { get;}
        public abstract ILauncherCommand MakeCommand(ICommandArguments commandArguments);

        public string Username { get; set; }
        public string Password { get; set; }
        public string CompanyDataPath { get; set; }
        public string CustomerIdentifier { get; set; }
        public string CustomerPostcode { get; set; }
        public string SerialNumber { get; set; }
        public string ProductIdentifier { get; set; }
        public string VersionNumber { get; set; }
        /// <summary>
        /// Built on the first read from the SourceID and SourceVersion settings; every later read
        /// returns that same object.
        /// </summary>
        public static SLSConfig SlsConfig
        {
            get
            {
                if (_slsConfig == null)
                {
                    _slsConfig = new SLSConfig()
                    {
                        SourceID = Properties.Settings.Default.SourceID,
                        SourceVersion = Properties.Settings.Default.SourceVersion
                    };
                }
                return _slsConfig;
            }
        }

        /// <summary>
        /// The OR adds TLS 1.2 to the protocols already enabled rather than replacing them, and
        /// because ServicePointManager is process-wide it affects every later connection in the
        /// process.
        /// </summary>
        public BaseServiceCommand(IViewModelLocator container)
        {
            // Ensure that .Net can communicate over TLS 1.2 
            ServicePointManager.SecurityProtocol = ServicePointManager.SecurityProtocol | SecurityProtocolType.Tls12;
            _container = container;
        }

        public ICommandResult Execute()
        {
            try
            {
                var launcher = new ServiceLauncher();
                // Paths compare case-insensitively, so a path and its upper-case form match. If
                // nothing matches, currentCompany is null and still goes into the login.
                // CompanyDataPath is lowered inside the predicate, which runs once per listed
                // company.
                var currentCompany = launcher.GetCompanies().FirstOrDefault(c => c.Path.ToLowerInvariant() == CompanyDataPath.ToLowerInvariant());
                var clientLogin = new ClientLogin
                {
                    UserName = Username,
                    Password = Password,
                    Company = currentCompany
                };
                var api = launcher.LoadService<IApi>(clientLogin);

                // When not connected, nothing is registered and Execute throws.
                if (api.Connected())
                {
                    RegisterServices(api);
                }
                else
                {
                    throw new InvalidOperationException("Could not connect to the payroll service.");
                }

            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so callers see the lookup, login or
                // connection failure unchanged.
                throw;
            }
            // Reached only after RegisterServices returns; every failure leaves by an exception,
            // never by a false result.
            return CommandResult.True;

        }

        protected void ConnectCompany()
        {
            try
            {
                var launcher = new ServiceLauncher();
                var currentCompany = launcher.GetCompanies().FirstOrDefault(c => c.Path.ToLowerInvariant() == CompanyDataPath.ToLowerInvariant());
                var clientLogin = new ClientLogin
                {
                    UserName = Username,
                    Password = Password,
                    Company = currentCompany
                };
                var api = launcher.LoadService<IApi>(clientLogin);

                if (api.Connected())
                {
                    RegisterServices(api);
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
        }
        
        class ClientLogin : IClientLogin
        {
            public IClientCompany Company { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
        }
    }
}
