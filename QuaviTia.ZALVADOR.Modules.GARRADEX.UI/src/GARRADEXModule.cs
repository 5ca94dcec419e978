/*
 * Wires the GARRADEX module into the host launcher. InitialiseContainer registers a service
 * command and starts the service through the messenger; only if that succeeds does it register the
 * report strategy factory and the view models, though the resource dictionaries are loaded either
 * way. Commands exposes four view-launch commands, built once and cached. GetRunCommandArgs turns
 * numeric launcher parameters into selected employee ids. When the module closes, it disconnects
 * the API and removes the same resource dictionaries it loaded.
 */
using Common.UI;
using Common.UI.Interfaces;
using Common.UI.Reporting;
using Druid.MVVM.WPF.Common;
using Druid.MVVM.WPF.ViewModel;
using GARRADEX.UI.Commands;
using GARRADEX.UI.Helpers.Reporting;
using GARRADEX.UI.ViewModels;
using SDK.API.Interfaces;
using System.Collections.Generic;

using Common.UI.Commands;


namespace GARRADEX.UI
{
    public class GARRADEXModule : ModuleBase
    {
        /// <summary>
        /// Cached command list; stays null until Commands is first read, then holds the same
        /// instances for the life of the module.
        /// </summary>
        private IEnumerable<ILauncherCommand> _commands;

        protected override bool InitialiseContainer(Common.UI.Interfaces.ILauncherArguments launcherArguments, Common.UI.Interfaces.IServiceContainer container)
        {
            base.InitialiseContainer(launcherArguments, container);

            // Register the service container
            RegisterServiceCommand(new GetGARRADEXServiceCommand(container));

            // Start the service via a message
            string serviceCmdId = Common.UI.Services.ServiceCommandIdentifiers.GET_NHSSERVICE_COMMAND;
            // This result decides whether the later registrations run, and it is also what
            // InitialiseContainer returns to its caller.
            bool returnValue = StartServiceViaMessenger(serviceCmdId, launcherArguments);

            // If the service failed to start, no view models or report factory are registered, so
            // resolving them later would fail even though resources are still loaded.
            if (returnValue)
            {
                // Register the reporting strategy
                container.Register<IReportStrategyFactory, GARRADEXReportStrategyFactory>();

                // Register the view models
                container.Register<GARRADEXSettingsViewModel>();
                container.Register<GARRADEXInitialSetupViewModel>();
                container.Register<GARRADEXCreateNewSchemeViewModel>();
                container.Register<GARRADEXCloseExistingSchemeViewModel>();
                container.Register<GARRADEXTieredPensionsViewModel>();
                container.Register<GARRADEXPensionContributionsViewModel>();
            }
            // Runs on both paths; the same ResourceDictionaryPaths list is passed to
            // RemoveResources in CloseModuleHandler, so the two stay in step.
            InitialiseResources(ResourceDictionaryPaths);
            return returnValue;
        }

        public IEnumerable<string> ResourceDictionaryPaths
        {
            get
            {
                // A new list is built on every read, so adding a path here affects both loading
                // and removal.
                return new List<string>
                {
                    "pack://application:,,,/QuaviTia.ZALVADOR.Modules.GARRADEX.UI;component/Resources/GeneralStrings.xaml",
                    "pack://application:,,,/QuaviTia.ZALVADOR.Modules.GARRADEX.UI;component/Resources/GARRADEXTieredPensionsViewStrings.xaml",
                    "pack://application:,,,/QuaviTia.ZALVADOR.Modules.GARRADEX.UI;component/Resources/GARRADEXSettingsViewStrings.xaml",
                    "pack://application:,,,/QuaviTia.ZALVADOR.Modules.GARRADEX.UI;component/Resources/InitialSetupStepDataTemplate.xaml",
                    "pack://application:,,,/QuaviTia.ZALVADOR.Modules.GARRADEX.UI;component/Resources/WebHelpIds.xaml",
                    "pack://application:,,,/QuaviTia.ZALVADOR.Modules.Common.UI;component/ResourceDictionaries/CommonResources.xaml"
                };
            }
        }

        protected override Common.UI.Interfaces.IRunCommandArgs GetRunCommandArgs(Common.UI.Interfaces.ILauncherArguments launcherArguments)
        {
            Common.UI.Interfaces.IRunCommandArgs commandArguments = base.GetRunCommandArgs(launcherArguments);

            // With no command parameters, the base run arguments are returned unchanged.
            if (launcherArguments.CommandParameters != null)
            {
                // Store the selected employees
                for (int index = 0; index < launcherArguments.CommandParameters.Length; ++index)
                {
                    int selEmp;
                    // Each parameter is converted with ToString and parsed; for example "42" adds
                    // employee 42, while "abc" or "4.5" fails to parse and is skipped without
                    // error.
                    if (int.TryParse(launcherArguments.CommandParameters[index].ToString(), out selEmp))
                    {
                        commandArguments.CommandArgs.SelectedEmployees.Add(selEmp);
                    }
                }
            }

            return commandArguments;
        }

        /// <summary>
        /// To get the list of commands that are to be exposed to the products.
        /// </summary>
        public override IEnumerable<ILauncherCommand> Commands
        {
            get
            {
                // Built on first access only; later reads return the cached list.
                if (_commands == null)
                {
                    _commands = new List<ILauncherCommand>
                    {
                        new ViewLauncherCommand<GARRADEXSettingsViewModel>(GARRADEXCommandIdentifiers.SHOW_SETTINGS_VIEW_COMMAND),
                        new ViewLauncherCommand<GARRADEXInitialSetupViewModel>(GARRADEXCommandIdentifiers.SHOW_INITIAL_SETUP_VIEW_COMMAND),
                        new ViewLauncherCommand<GARRADEXTieredPensionsViewModel>(GARRADEXCommandIdentifiers.SHOW_REVIEW_TIERED_PENSIONS_VIEW_COMMAND),
                        new ViewLauncherCommand<GARRADEXPensionContributionsViewModel>(GARRADEXCommandIdentifiers.SHOW_PENSION_CONTRIBUTIONS_VIEW_COMMAND),
                    };
                }

                return _commands;
            }
        }

        /// <summary>
        /// The API is disconnected before resources are removed and before the base handler runs.
        /// </summary>
        protected override void CloseModuleHandler(CloseModuleArgs obj)
        {
            // Close connection with the API
            DisconnectAPI();

            // Remove the resource paths
            RemoveResources(ResourceDictionaryPaths);

            base.CloseModuleHandler(obj);
        }

        private void DisconnectAPI()
        {
            IApi API = null;
            API = Container.Resolve<IApi>();

            // If the container yields no IApi, the disconnect step is skipped.
            if (API != null)
            {
                API.Disconnect();
            }
        }

    }
}
