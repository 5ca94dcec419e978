/*
 * Boots the autoenrolment module inside the launcher host and tears it down again.
 * InitialiseContainer starts the AE service and then the software licence check through the
 * messenger. Only when both succeed does it register the view models, report services, resource
 * dictionaries, command-result listener and the two extensions. Commands exposes the launcher
 * commands, built once and including the extensions' static commands, and GetRunCommandArgs turns
 * numeric command parameters into selected employee keys. On close, CloseModuleHandler disconnects
 * the API, shuts the extensions down, removes the resource dictionaries added at start-up and then
 * defers to the base handler.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Common.UI;
using Common.UI.Commands;
using Common.UI.Services;
using Druid.MVVM.WPF.Common;
using AECommon.Commands;
using AECommon.ViewModels;
using AE.UI.Commands;
using AE.UI.Properties;
using UK.Payroll.Common.Theme;
using GalaSoft.MvvmLight.Messaging;
using Druid.MVVM.WPF.ViewModel;
using Common.UI.Interfaces;
using Common.UI.Helpers;
using Common.UI.Reporting;
using SDK.API.Interfaces;
using Reporting.AppServices.Interfaces;
using AE.UI.Helpers.Reporting;
using GalaSoft.MvvmLight.Command;
using AE.UI.Wrappers;
using Druid.MVVM.WPF.Helpers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces.Enumerations;
using AE.UI.ViewModels;
using AECommon.Helpers;
using AE.UI.Views;

namespace AE.UI
{
    // Entry point class of this module - typically intialises services, interface objects, and windows.

    public class AutoenrolmentModule : ModuleBase
    {
        // The collection of Commands defined in this module, and published in the Task Static Registry

        private List<ILauncherCommand> _commands;

        /// <summary>
        /// Returns true only when both service commands start. The final &amp; gives the same
        /// result as &amp;&amp; here, because the licence command is only tried once the AE service
        /// has started. ProductIdentifier is updated whatever the outcome of the service start.
        /// </summary>
        protected override bool InitialiseContainer(ILauncherArguments launcherArguments, IServiceContainer container)
        {
            base.InitialiseContainer(launcherArguments, container);

            // The command local is reused later to hold the licence command identifier.
            string command = ServiceCommandIdentifiers.GET_AESERVICE_COMMAND;

            RegisterServiceCommand(new GetAEServiceCommand(container));
            RegisterServiceCommand(new GetAESoftwareLicenceCommand(container));
            bool proceedToDataPortTaskList = StartServiceViaMessenger(command, launcherArguments);
            bool proceedToReportingTaskList = false;

            if (ProductIdentifier.Instance != null)
            {
                // Only an exact, case-sensitive match on the caller's product identifier selects
                // the payroll program; any other caller, including a null identifier, is treated
                // as accounts.
                if (launcherArguments.CallerProductIdentifier ==
                    "QuaviTia.SBD.Instant.Payroll")
                {
                    ProductIdentifier.Instance.ProgramId = ProgramIdentifier.Payroll;
                }
                else
                {
                    ProductIdentifier.Instance.ProgramId = ProgramIdentifier.Accounts;
                }

                ProductIdentifier.Instance.AccessToPDX = launcherArguments.PDXEnabled;
            }

            if (proceedToDataPortTaskList)
            {
                // Reached only when the AE service started; a failed start leaves
                // proceedToReportingTaskList false and skips every registration below.
                command = ServiceCommandIdentifiers.GET_AE_SOFTWARE_LICENCE_COMMAND;
                proceedToReportingTaskList = StartServiceViaMessenger(command, launcherArguments);
            }
            if (proceedToDataPortTaskList && proceedToReportingTaskList)
            {
                // Register report strategys for these specific reports

                container.Register<IReportStrategyFactory, AEReportStrategyFactory>();


                // Register view models 
                container.Register<PensionAssessmentViewModel>();
                container.Register<WorkerPostponementViewModel>();
                container.Register<ManagePensionPaymentsViewModel>();
                container.Register<SendPensionCorrespondenceViewModel>();

                // Register Setting view
                container.Register<OptInSingleViewModel>();
                container.Register<OptOutSingleViewModel>();
                container.Register<PostponementSingleViewModel>();
                container.Register<OptInMultipleViewModel>();
                container.Register<OptOutMultipleViewModel>();
                container.Register<PostponementMultipleViewModel>();
                container.Register<SettingsViewModel>();
                container.Register<ImportViewModel>();
                container.Register<ExportViewModel>();
                container.Register<GroupsAndPaymentSourceEditorViewModel>();
                container.Register<SendPensionCorrespondenceDialogViewModel>();
                container.Register<PrintEmployeeErrorsViewModel>();

                // Register the report helper service
                container.Register<IReportHelperService, ReportHelperService>();

                // AE-9064 Register the Show As Sent window
                container.Register<ShowAsSentViewModel>();

                container.Register<CyclicalPromptViewModel>();
                container.Register<CyclicalSettingsViewModel>();
                container.Register<CyclicalNextStepsViewModel>();
                container.Register<EmployeeExclusionsViewModel>();

                container.Register<PhasingSettingsViewModel>();
                container.Register<PhasingManagementViewModel>();
                container.Register<PhasingPreviewViewModel>();
                container.Register<PrintPhasingPreviewViewModel>();

                // AE-12215 Add phasing validation tile
                container.Register<PhasingInformationValidViewModel>();
                container.Register<PhasingInformationWarningViewModel>();
                container.Register<PhasingInformationCriticalViewModel>();

                // AE-13322 Add subscription warning tiles
                container.Register<SubscriptionNoticeViewModel>();

                // AE-13331 Import New Joiners Window
                container.Register<ImportUpdateViewModel>();

                // AE-13420 Confirmation Dialog
                container.Register<ConfirmationViewModel>();

                // Subscribes to every ICommandResult so the licence result can close the module.
                // The resource dictionaries are loaded before RedirectUriPrefix is looked up
                // through ResourceHelper, and extensions are initialised last, once the container
                // registrations are in place.
                Messenger.Register<ICommandResult>(this, HandleCommandResult);
                InitialiseResources(ResourceDictionaryPaths);
                WebNavHelper.SetRedirectPrefix(ResourceHelper.GetString("RedirectUriPrefix"));

                InitialiseExtensions(container);
            }
            return proceedToDataPortTaskList & proceedToReportingTaskList;
        }

        /// <summary>
        /// Extensions that have been started; filled by InitialiseExtensions and emptied by
        /// ClosedownExtensions when the module closes.
        /// </summary>
        private readonly List<IModuleExtension> _extensions = new List<IModuleExtension>();

        /// <summary>
        /// Every command result is stored in Result, not just licence results.
        /// </summary>
        private void HandleCommandResult(ICommandResult response)
        {
            // We need to respond to the license confirmation response, so that we can close the application

            Result = response;

            // Any ModuleLicenseCommandResult, whatever its content, broadcasts CloseModuleArgs on
            // the default messenger.
            if (response is AECommon.Commands.ModuleLicenseCommandResult)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new CloseModuleArgs());
            }
        }

        /// <summary>
        /// Creates the HillValley and DataServices extensions and initialises each against the
        /// container. Each one is recorded in _extensions so close-down can reach it, and only then
        /// is Started called.
        /// </summary>
        private void InitialiseExtensions(IViewModelLocator container)
        {
            var extensions = new List<IModuleExtension>
            {
                new HillValley.HillValley(),
                new DataServices.DataServicesModule()
            };

            // Initialise the loaded extensions.         
            foreach (var extension in extensions)
            {
                InitialiseExtension(extension, container);

                _extensions.Add(extension);
                extension.Started();
            }
        }

        /// <summary>
        /// A new list is built on each read. The same three pack URIs are passed to
        /// InitialiseResources at start-up and to RemoveResources on close, so what is added and
        /// removed stays matched.
        /// </summary>
        public IEnumerable<string> ResourceDictionaryPaths
        {
            get
            {
                return new List<string>
                {
                    "pack://application:,,,/QuaviTia.ZALVADOR.Modules.AE.Common;component/Resources/GeneralStrings.xaml",
                    "pack://application:,,,/QuaviTia.ZALVADOR.Modules.AE.Common;component/Resources/Websites.xaml",
                    "pack://application:,,,/QuaviTia.ZALVADOR.Modules.AE.UI;component/Resources/Resources.xaml"
                };
            }
        }

        /// <summary>
        /// Starts from the base arguments and adds each command parameter whose ToString parses as
        /// an int to SelectedEmployees; others are skipped. For example, parameters "12", "abc" and
        /// 7 add keys 12 and 7. A null parameter array leaves the base arguments unchanged.
        /// </summary>
        protected override IRunCommandArgs GetRunCommandArgs(ILauncherArguments launcherArguments)
        {
            var args = base.GetRunCommandArgs(launcherArguments);

            if (launcherArguments.CommandParameters != null)
            {
                // Harvest employee PR keys from the command parameters

                for (var i = 0; i < launcherArguments.CommandParameters.Length; ++i)
                {
                    if (int.TryParse(launcherArguments.CommandParameters[i].ToString(), out int employeeKey))
                    {
                        args.CommandArgs.SelectedEmployees.Add(employeeKey);
                    }
                }
            }

            return args;
        }

        /// <summary>
        /// Built once on first read and cached in _commands. The order is the module's own
        /// launchers, then StaticCommands, then the static commands of the HillValley and
        /// DataServices extensions.
        /// </summary>
        public override IEnumerable<ILauncherCommand> Commands
        {
            get 
            { 
                if (_commands == null)
                {
                    _commands = new List<ILauncherCommand>()
                    {
                        new ViewLauncherCommand<PensionAssessmentViewModel>(AECommandIdentifiers.SHOW_PENSION_ASSESSMENT_VIEW_COMMAND),
                        new ViewLauncherCommand<WorkerPostponementViewModel>(AECommandIdentifiers.SHOW_WORKER_POSTPONEMENT_COMMAND),
                        new ViewLauncherCommand<ExportViewModel>(AECommandIdentifiers.SHOW_TRANSFER_PENSION_DATA_VIEW_COMMAND),
                        new ViewLauncherCommand<ManagePensionPaymentsViewModel>(AECommandIdentifiers.SHOW_MANAGE_PENSION_PAYMENTS_VIEW_COMMAND),
                        new ViewLauncherCommand<SendPensionCorrespondenceViewModel>(AECommandIdentifiers.SHOW_SEND_PENSION_CORRESPONDENCE_VIEW_COMMAND),
                        new ShowSettingsCommand(ContainerHelper.Instance),
                        new ViewLauncherCommand<ImportViewModel>(AECommandIdentifiers.SHOW_IMPORT_VIEW_COMMAND),
                        new ModuleLicenceCommand(AECommandIdentifiers.IS_MODULE_LICENSED_COMMAND),
                        new ViewLauncherCommand<ImportUpdateViewModel>(AECommandIdentifiers.SHOW_IMPORT_UPDATE_COMMAND)
                    };

                    _commands.AddRange(StaticCommands);
                    _commands.AddRange(HillValley.HillValley.StaticCommands);
                    _commands.AddRange(DataServices.DataServicesModule.StaticCommands);
                }
                return _commands; 
            }
        }

        /// <summary>
        /// Returns a fresh list on every read, so each call creates new command instances.
        /// </summary>
        protected static IEnumerable<ILauncherCommand> StaticCommands
        {
            get
            {
                return new List<ILauncherCommand>
                {
                    new ShowCyclicReEnrolmentPromptViewCommand(),
                    new ShowEmployeeExclusionsCommand(),
                    new ViewLauncherCommand<CyclicalSettingsViewModel>(AECommandIdentifiers.SHOW_CYCLICAL_SETTINGS_VIEW_COMMAND),
                    new ShowPhasingCheckCommand(ContainerHelper.Instance),
                    new ShowPhasingManagementCommand(ContainerHelper.Instance)
                };
            }
        }

        /// <summary>
        /// The API is disconnected first, then the extensions are closed down and the module's
        /// resources removed, and the base handler runs last.
        /// </summary>
        protected override void CloseModuleHandler(CloseModuleArgs obj)
        {
            DisconnectApi();

            ClosedownExtensions(_extensions);

            RemoveResources(ResourceDictionaryPaths);

            base.CloseModuleHandler(obj);
        }

        /// <summary>
        /// For each extension, its resource dictionaries are removed before Closedown is called.
        /// _extensions is cleared at the end whatever sequence was passed in.
        /// </summary>
        protected virtual void ClosedownExtensions(IEnumerable<IModuleExtension> extensions)
        {
            foreach (var extension in extensions)
            {
                RemoveResources(extension.ResourceDictionaryPaths);

                extension.Closedown();
            }

            _extensions.Clear();
        }

        /// <summary>
        /// Resolves IApi from the container and disconnects it only if one was resolved.
        /// </summary>
        private void DisconnectApi()
        {
            IApi api = null;

            api = Container.Resolve<IApi>();

            if (api != null)
            {
                api.Disconnect();
            }
        }
    }
}
