/*
 * Sets up the payments module in the host. It registers a GetSPSServiceCommand, runs it through
 * the messenger by identifier, and registers the report factory, report helper and all view models
 * with the container only if that run succeeds. Resource dictionaries are added whatever the
 * outcome, and the boolean result tells the caller whether the command ran. Launcher parameters
 * that parse as integers become selected employee ids in the run arguments. On close the API is
 * disconnected, the same resource paths are removed, and base close handling runs last.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Reporting.AppServices.Interfaces;
using Common.UI;
using Common.UI.Interfaces;
using Common.UI.Reporting;
using SPS.UI.Commands;
using SPS.UI.Helpers.Reporting;
using SPS.UI.ViewModels;
using Services = Common.UI.Services;
using UIReports = Common.UI.Reporting;
using SDK.API.Interfaces;
using Druid.MVVM.WPF.Common;
using SPS.UI.Helpers;
using Payments.AppServices.Interfaces;

namespace SPS.UI
{
    public class PaymentsModule : ModuleBase
    {
        protected override bool InitialiseContainer(ILauncherArguments launcherArguments,
            IServiceContainer container)
        {
            // Base initialisation runs before anything here is registered into the container.
            base.InitialiseContainer(launcherArguments,container);
            
            // Registered first; the identifier read on the next line is what
            // StartServiceViaMessenger is given to run it.
            RegisterServiceCommand(new GetSPSServiceCommand(container));

            string serviceCommand = Services.ServiceCommandIdentifiers.GET_SPSSERVICE_COMMAND;

            var commandRunSuccessfully = StartServiceViaMessenger(serviceCommand, launcherArguments);

            // Nothing below is registered when the command fails, so these view models and report
            // services cannot be resolved, and the false return tells the caller initialisation
            // did not succeed.
            if (commandRunSuccessfully)
            {
                container.Register<IReportStrategyFactory, PaymentsReportStrategyFactory>();
                container.Register<IReportHelperService, UIReports.ReportHelperService>();
                container.Register<IssuesToResolveViewModel>();
                container.Register<AllPaymentsByBatchViewModel>();
                container.Register<AllPaymentsByPayeeViewModel>();
                container.Register<PaymentsToMakeViewModel>();
                container.Register<DashboardTabViewModel>();
                container.Register<PaymentsSummary>();
                container.Register<PayeesSummary>();
                container.Register<PaymentSettingsViewModel>();
                container.Register<PaymentSettingsBeforeViewModel>();
                container.Register<LinkAccountViewModel>();
                container.Register<PaymentsModuleViewModel>();
                container.Register<PaymentsTabViewModel>();
                container.Register<PayeesTabViewModel>();
                container.Register<AddPaymentsMainViewModel>();
                container.Register<AddPaymentsPayeeViewModel>();
                container.Register<AddPaymentsPaymentViewModel>();
                container.Register<ReconcileTabViewModel>();
                container.Register<ReconcilePayeesViewModel>();
                container.Register<ReconcileEmployeesViewModel>();
                container.Register<SendPaymentViewModel>();
                container.Register<SendPayeeViewModel>();
                container.Register<SendReconcileViewModel>();
                container.Register<CreateTransactionViewModel>();
            }


            // Resources are added even after a failed command, so a false return still leaves them
            // loaded.
            InitialiseResources(ResourceDictionaryPaths);
            return commandRunSuccessfully;
        }

        /// <summary>
        /// A new list is built on every read; both InitialiseContainer and CloseModuleHandler read
        /// this property, so the paths removed on close match the ones added at start.
        /// </summary>
        public IEnumerable<string> ResourceDictionaryPaths => new List<string>
        {
            "pack://application:,,,/QuaviTia.ZALVADOR.Modules.SPS.UI;component/ResourceDictionaries/StringResources.xaml",
            "pack://application:,,,/QuaviTia.ZALVADOR.Modules.SPS.UI;component/ResourceDictionaries/WebHelpIds.xaml",
            "pack://application:,,,/QuaviTia.ZALVADOR.Modules.Common.UI;component/ResourceDictionaries/CommonResources.xaml",
            "pack://application:,,,/QuaviTia.ZALVADOR.Modules.SPS.UI;component/ResourceDictionaries/PaymentsResources.xaml"
        }; 

        /// <summary>
        /// Extends the base run arguments with employee ids: each parameter whose ToString parses
        /// as an int is added to SelectedEmployees, and any other parameter is skipped. For
        /// example, parameters 12, "abc" and 7 give SelectedEmployees containing 12 and 7, in that
        /// order.
        /// </summary>
        protected override IRunCommandArgs GetRunCommandArgs(ILauncherArguments launcherArguments)
        {
            var runCommandArgs = base.GetRunCommandArgs(launcherArguments);
            // A null parameter array leaves the base arguments unchanged.
            if (launcherArguments.CommandParameters != null)
            {
                for (var i = 0; i < launcherArguments.CommandParameters.Length; i++)
                {
                    int empJobId;
                    if (int.TryParse(launcherArguments.CommandParameters[i].ToString(), out empJobId))
                        runCommandArgs.CommandArgs.SelectedEmployees.Add(empJobId);
                }
            }
            return runCommandArgs;
        }

        /// <summary>
        /// Cache for Commands, filled on the first read.
        /// </summary>
        private IEnumerable<ILauncherCommand> _commands;
        public override IEnumerable<ILauncherCommand> Commands
        {
            get
            {
                // Built once, so every read returns the same command instances; each
                // ViewLauncherCommand pairs a view model type with the SPS command identifier that
                // opens it.
                _commands = _commands ?? new ILauncherCommand[]
                {
                    new LaunchPaymentSettingsCommand(null, null),
                    new Common.UI.Commands.ViewLauncherCommand<LinkAccountViewModel>(SPSCommandIdentifiers.SHOW_ACCOUNTS_LINK_COMMAND),
                    new Common.UI.Commands.ViewLauncherCommand<PaymentsModuleViewModel>(SPSCommandIdentifiers.SHOW_PAYMENTS_DASHBOARD_COMMAND),
                    new Common.UI.Commands.ViewLauncherCommand<CreateTransactionViewModel>(SPSCommandIdentifiers.SHOW_CREATE_TRANSACTION_COMMAND),
                    new Common.UI.Commands.ViewLauncherCommand<AddPaymentsMainViewModel>(SPSCommandIdentifiers.SHOW_ADD_PAYMENTS_COMMAND),
                };
                return _commands;
            }
        }

        /// <summary>
        /// Disconnects the API first, then removes the module's resources, then lets the base
        /// handler finish closing.
        /// </summary>
        protected override void CloseModuleHandler(CloseModuleArgs obj)
        {
            DisconnectAPI();
            
            RemoveResources(ResourceDictionaryPaths);

            base.CloseModuleHandler(obj);
        }

        /// <summary>
        /// Resolves IApi from the container; the null-conditional call skips Disconnect when
        /// resolution yields null.
        /// </summary>
        private void DisconnectAPI()
        {
            IApi api = null;
            api = Container.Resolve<IApi>();
            api?.Disconnect();
        }
    }
}
