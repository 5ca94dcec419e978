/*
 * Plugs the timesheet-import module into the host launcher. InitialiseContainer registers a
 * messenger and the service command, then starts the service. Only when the start succeeds does it
 * copy host settings, register the screen view models, merge the module's resource dictionaries
 * and set the web redirect prefix. Commands exposes one launcher command per top-level screen plus
 * any static commands, and GetRunCommandArgs turns the launcher parameters into selected employee
 * ids and product identifiers. Closing the module disconnects the API and removes the merged
 * dictionaries.
 */
using Common.UI;
using Common.UI.Commands;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Common.UI.Messaging;
using Common.UI.Services;
using Common.UI.ViewModel;
using Common.Workflow.Workflows;
using Druid.MVVM.WPF;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using ImportTimesheets.UI.Commands;
using ImportTimesheets.UI.ViewModels.Welcome;
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using UK.Payroll.Common.Theme;

namespace ImportTimesheets.UI
{
    public class ImportTimesheetsModule : ModuleBase
    {
        /// <summary>
        /// Shared across instances. Its contents are copied into each instance's command list on
        /// the first access to Commands, so items added later do not appear in a list that is
        /// already built.
        /// </summary>
        private static readonly IList<ILauncherCommand> _staticCommands = new List<ILauncherCommand>();
        private List<ILauncherCommand> _commands;

        public override IEnumerable<ILauncherCommand> Commands
        {
            get
            {
                // Built once per instance and then reused.
                if (_commands == null)
                {
                    _commands = new List<ILauncherCommand>
                    {
                        new ViewLauncherCommand<SettingsViewModel>(ImportTimesheetsCommandIdentifiers.SHOW_SETTINGS_VIEW_COMMAND),
                        new ViewLauncherCommand<SubscriptionNoticeViewModel>(ImportTimesheetsCommandIdentifiers.SHOW_SUBSCRIPTION_COMMAND),
                        new ViewLauncherCommand<ManageAccessRightsViewModel>(ImportTimesheetsCommandIdentifiers.SHOW_MANAGE_ACCESS_RIGHTS),
                        new ViewLauncherCommand<ManageEmployeesViewModel>(ImportTimesheetsCommandIdentifiers.SHOW_MANAGE_EMPLOYEES),
                        new ViewLauncherCommand<ImportTimesheetsViewModel>(ImportTimesheetsCommandIdentifiers.SHOW_IMPORT_TIMESHEETS),
                    };
                    _commands.AddRange(StaticCommands);
                }
                return _commands;
            }
        }
        
        public static IEnumerable<ILauncherCommand> StaticCommands
        {
            get { return _staticCommands; }
        }

        protected override bool InitialiseContainer(ILauncherArguments launcherArguments, IServiceContainer container)
        {
            base.InitialiseContainer(launcherArguments, container);

            container.Register<IMessenger, Messenger>();

            RegisterServiceCommand(new GetImportTimesheetServiceCommand(container));
            String getServiceCommandId = ServiceCommandIdentifiers.GET_TIMESHEETSSERVICE_COMMAND;
            // This result decides whether the rest of setup runs and is also what the method
            // returns; the starters flag below is copied either way.
            bool ok = this.StartServiceViaMessenger(getServiceCommandId, launcherArguments);

            if (ProductIdentifier.Instance != null)
                ProductIdentifier.Instance.StartersAvailable = launcherArguments.StartersAvailable;
            
            if (ok)
            {
                //If the launcher arguments includes a Settings object in the
                //first element of commandParameters then we need to take
                //the Settings out of the array and save them in the service
                if (launcherArguments.CommandParameters != null && launcherArguments.CommandParameters.Length > 0 && launcherArguments.CommandParameters[0] is Dictionary<string, object>)
                {
                    Dictionary<string, object> extraHosSettings = launcherArguments.CommandParameters[0] as Dictionary<string, object>;

                    ISettingsService settingsService = ContainerHelper.Instance.Resolve<ISettingsService>();
                    if (settingsService != null)
                    {
                        foreach (KeyValuePair<string, object> pair in extraHosSettings)
                        {
                            // Each value is stored in its ToString form under its own key.
                            settingsService.Set(pair.Key, pair.Value.ToString());
                        }
                    }
                }

                PredefinedWorkflows.Instance.SetResourceContext(typeof(ImportTimesheetsModule));
                
                //Register the view models.
                container.Register<ManageAccessRightsViewModel>();
                // These view models, together with ManageAccessRightsViewModel, are registered so
                // navigation can resolve them. SetEmailViewModel and the summary and notes view
                // models have no launcher command of their own.
                container.Register<ManageEmployeesViewModel>();
                container.Register<SetEmailViewModel>();
                container.Register<SettingsViewModel>();
                container.Register<SubscriptionNoticeViewModel>();
                container.Register<ImportTimesheetsViewModel>();
                container.Register<ImportTimesheetsSummaryViewModel>();
                container.Register<ImportNotesSummaryViewModel>();

                // Passes the same paths that CloseModuleHandler later removes.
                InitialiseResources(ResourceDictionaryPaths);

                // The redirect prefix is read from the module's string resources.
                WebNavHelper.SetRedirectPrefix(ResourceHelper.GetString("RedirectUriPrefix"));

            }
            
            return ok;
        }

        /// <summary>
        /// A new list is returned on each read; the same three pack URIs are used both for merging
        /// and for removal on close.
        /// </summary>
        public IEnumerable<string> ResourceDictionaryPaths
        {
            get
            {
                return new List<String>
                {
                    "pack://application:,,,/QuaviTia.ZALVADOR.Modules.ImportTimesheets.UI;component/Resources/Resources.xaml",
                    "pack://application:,,,/QuaviTia.ZALVADOR.Modules.ImportTimesheets.UI;component/Resources/GeneralStrings.xaml",
                    "pack://application:,,,/QuaviTia.ZALVADOR.Modules.Common.UI;component/ResourceDictionaries/CommonResources.xaml",
                };
            }
        }

        /// <summary>
        /// Parameterless override that merges the same dictionaries as ResourceDictionaryPaths.
        /// </summary>
        protected override void InitialiseResources()
        {
            base.InitialiseResources();

            //Override this method to load resources specific for this module that are dependant
            //on validation of a service.
            foreach (string sResource in ResourceDictionaryPaths)
            {
                // Each path is added as a new shared dictionary instance, so running this twice
                // merges each dictionary twice.
                Application.Current.Resources.MergedDictionaries.Add(new Sage.DesignSystem.Theme.SharedResourceDictionary() { Source = new Uri(sResource, UriKind.Absolute) });
            }
        }

        private void RegisterWorkflowViewModel(IViewModelLocator container)
        {
            IViewLookupService lookupService = container.Resolve<IViewLookupService>();
        }

        protected override IRunCommandArgs GetRunCommandArgs(ILauncherArguments launcherArguments)
        {
            IRunCommandArgs args = base.GetRunCommandArgs(launcherArguments);

            // Contains any employee(s) int this module
            if (launcherArguments.CommandParameters != null)
            {
                // Example: parameters ["12", "abc", "7"] add 12 and 7 to SelectedEmployees. Values
                // whose text is not an integer, such as a settings dictionary at index 0, are
                // skipped.
                for (int i = 0; i < (launcherArguments.CommandParameters != null ? launcherArguments.CommandParameters.Length : 0); i++)
                {
                    int id;
                    if (int.TryParse(launcherArguments.CommandParameters[i].ToString(), out id))
                    {
                        args.CommandArgs.SelectedEmployees.Add(id);
                    }

                }
            }

            // Launcher identifiers are copied to the command arguments unchanged.
            args.CommandArgs.CustomerIdentifier = launcherArguments.CustomerIdentifier;

            args.CommandArgs.ProductSerialNumber = launcherArguments.CallerSerialNumber;

            args.CommandArgs.ModuleSerialNumber = launcherArguments.ModuleSerialNumber;

            return args;
        }

        protected override void CloseModuleHandler(Druid.MVVM.WPF.Common.CloseModuleArgs obj)
        {
            //Need to remove all the resources in each module otherwise they'll start clashing with the next module!
            this.DisconnectAPI();
            RemoveResources(ResourceDictionaryPaths);
            base.CloseModuleHandler(obj);
        }

        private void DisconnectAPI()
        {
            IApi api = null;
            // Nothing is disconnected if the container resolves no API.
            api = this.Container.Resolve<IApi>();
            if (api != null)
            {
                api.Disconnect();
            }
        }
    }
}
