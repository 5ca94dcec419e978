/*
 * Connects the export-documents feature to the launcher host. It publishes launcher commands that
 * open views, and it fills the dependency container with a messenger, a service command and view
 * models once the backing service has started. It also merges the module's resource dictionaries
 * and turns global launcher arguments into per-command arguments. The command list is built once
 * on first read and then cached. When the module closes, it disconnects the API and removes the
 * same resource dictionaries it merged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Common.UI;
using Common.UI.Commands;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Common.UI.Services;
using Common.Workflow.WorkflowModel;
using Common.Workflow.Workflows;
using Druid.MVVM.WPF.Common;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using ED.UI.Commands;
using GalaSoft.MvvmLight.Messaging;
using SDK.Launcher;
using UK.Payroll.Common.Theme;

namespace ED.UI;

public class ExportDocumentsModule : ModuleBase
{
    /// <summary>
    /// Cached command list. It stays null until Commands is first read.
    /// </summary>
    List<ILauncherCommand> _commands;
    public override IEnumerable<ILauncherCommand> Commands
    {
        get
        {
            // The list is built only once, so anything added to StaticCommands after the first
            // read does not appear in it.
            if (_commands == null)
            {
                // Each entry pairs a command identifier with a view model type.
                _commands = new List<ILauncherCommand>
                {
                    new ViewLauncherCommand<SettingsViewModel>(ExportDocumentsCommandIdentifiers.SHOW_SETTINGS_VIEW_COMMAND),
					new ViewLauncherCommand<ViewModels.Welcome.SubscriptionNoticeViewModel>(ExportDocumentsCommandIdentifiers.SHOW_SUBSCRIPTION_COMMAND),
					new ViewLauncherCommand<ViewModels.UploadHistoricalPayslipsWorkflowViewModel>( ExportDocumentsCommandIdentifiers.SHOW_UPLOAD_HISTORICAL_PAYSLIPS ),
                    new ViewLauncherCommand<ManageAccessRightsViewModel>(ExportDocumentsCommandIdentifiers.SHOW_MANAGE_ACCESS_RIGHTS),
                    new ViewLauncherCommand<CakeAccessRightsViewModel>(ExportDocumentsCommandIdentifiers.SHOW_CAKE_ACCESS_RIGHTS),
                    new ViewLauncherCommand<ManageEmployeesViewModel>(ExportDocumentsCommandIdentifiers.SHOW_MANAGE_EMPLOYEES),
                    new ViewLauncherCommand<ViewModels.UploadCurrentPayslipsWorkflowViewModel>( ExportDocumentsCommandIdentifiers.SHOW_UPLOAD_CURRENT_PAYSLIPS ),
                    new ViewLauncherCommand<UploadP60sViewModel>( ExportDocumentsCommandIdentifiers.SHOW_UPLOAD_P60S ),
                    new ViewLauncherCommand<UploadEmployeeDocumentsViewModel>( ExportDocumentsCommandIdentifiers.SHOW_UPLOAD_EMPLOYEE_DOCUMENTS ),
					new ViewLauncherCommand<UploadEmployerDocumentsViewModel>( ExportDocumentsCommandIdentifiers.SHOW_UPLOAD_EMPLOYER_DOCUMENTS ),
                };
                _commands.AddRange(StaticCommands);
            }
            return _commands;
        }
    }

    /// <summary>
    /// Shared by every instance of the module. Its contents are copied into each instance's list
    /// when that list is first built.
    /// </summary>
    private static readonly IList<ILauncherCommand> _staticCommands = new List<ILauncherCommand>();

    public static IEnumerable<ILauncherCommand> StaticCommands
    {
        get { return _staticCommands; }
    }

    /// <summary>
    /// Returns whether the data service started. The view models and the redirect prefix are set up
    /// only when it did, so after a failure the container holds just the messenger and the service
    /// command.
    /// </summary>
    protected override bool InitialiseContainer(ILauncherArguments launcherArguments, IServiceContainer container)
    {
        base.InitialiseContainer(launcherArguments, container);

        // Registered before the service command and before the messenger-based service start
        // below.
        container.Register<IMessenger, Messenger>();
        RegisterServiceCommand(new Commands.GetExportDocumentsServiceCommand(container));

        string dataSrvGuid = ServiceCommandIdentifiers.GET_ONLINEPAYSLIPSSERVICE_COMMAND;
        bool serviceOk = StartServiceViaMessenger(dataSrvGuid, launcherArguments);

        // The licence flags are copied whether or not the service started. They are skipped when
        // no ProductIdentifier instance exists.
        if (ProductIdentifier.Instance != null)
        {
            ProductIdentifier.Instance.CakeHRLicensed = launcherArguments.CakeHRLicensed;
            ProductIdentifier.Instance.StartersAvailable = launcherArguments.StartersAvailable;
        }

        if (serviceOk)
        {
            // The resource context and the task view-model provider are set before any workflow
            // view model is registered.
            PredefinedWorkflows.Instance.SetResourceContext(typeof(ExportDocumentsModule));
            Task.TaskViewModelTypeProvider = new ViewModels.TaskViewModelTypeProvider();

            // Besides registering the view model, these two calls map each workflow view model to
            // its view type by name.
            RegisterWorkflowViewModel(container);
            RegisterCurrentWorkflowViewModel(container);
            container.Register<ViewModels.SelectDateRangeViewModel>();
            container.Register<ViewModels.SelectEmployeesViewModel>();
            container.Register<ViewModels.UploadSummaryViewModel>();
            container.Register<ViewModels.PrintSummaryViewModel>();
            container.Register<SettingsViewModel>();
            container.Register<ViewModels.Welcome.SubscriptionNoticeViewModel>();
            container.Register<ManageAccessRightsViewModel>();
            container.Register<CakeAccessRightsViewModel>();
            container.Register<ManageEmployeesViewModel>();
            container.Register<SetEmailViewModel>();
            container.Register<ViewModels.UploadCurrentPayslipsViewModel>();
            container.Register<UploadP60sViewModel>();
            container.Register<PrintP60ViewModel>();
            container.Register<UploadEmployeeDocumentsViewModel>();
            container.Register<UploadEmployerDocumentsViewModel>();
            container.Register<ViewModels.EmailResolutionViewModel>();

            // The redirect prefix is read from the string resources.
            WebNavHelper.SetRedirectPrefix(ResourceHelper.GetString("RedirectUriPrefix"));
        }

        return serviceOk;
    }

    /// <summary>
    /// Returns a new list on each read. The same three absolute pack URIs are merged at start-up
    /// and removed on close.
    /// </summary>
    public IEnumerable<string> ResourceDictionaryPaths
    {
        get
        {
            return new[]
            {
                "pack://application:,,,/QuaviTia.ZALVADOR.Modules.ED.UI;component/Resources/Resources.xaml"
                , "pack://application:,,,/QuaviTia.ZALVADOR.Modules.ED.UI;component/Resources/GeneralStrings.xaml"
                , "pack://application:,,,/QuaviTia.ZALVADOR.Modules.Common.UI;component/ResourceDictionaries/CommonResources.xaml"
            }.ToList();
        }
    }

    protected override void InitialiseResources()
    {
        base.InitialiseResources();

        foreach (var resourceDictionaryPath in ResourceDictionaryPaths)
        {
            // Each path goes into the application-wide merged dictionaries as an absolute Uri.
            Application.Current.Resources.MergedDictionaries.Add(new Sage.DesignSystem.Theme.SharedResourceDictionary { Source = new Uri(resourceDictionaryPath, UriKind.Absolute) });
        }
    }

    /// <summary>
    /// Registers the historical workflow view model and maps it to
    /// "ED.UI.Views.UploadHistoricalPayslipsWorkflowView, &lt;this assembly's full name&gt;", so
    /// the view type is looked up in this module's own assembly.
    /// </summary>
    private void RegisterWorkflowViewModel(IViewModelLocator container)
    {
        var viewLookup = container.Resolve<IViewLookupService>();
        container.Register<ViewModels.UploadHistoricalPayslipsWorkflowViewModel>();
        viewLookup.Register(typeof(ViewModels.UploadHistoricalPayslipsWorkflowViewModel),
            string.Format("ED.UI.Views.UploadHistoricalPayslipsWorkflowView,{0}", this.GetType().Assembly.FullName));
    }

    /// <summary>
    /// Same pattern as RegisterWorkflowViewModel, applied to the current-payslips workflow and its
    /// view.
    /// </summary>
    private void RegisterCurrentWorkflowViewModel(IViewModelLocator container)
    {
        var viewLookup = container.Resolve<IViewLookupService>();
        container.Register<ViewModels.UploadCurrentPayslipsWorkflowViewModel>();
        viewLookup.Register(typeof(ViewModels.UploadCurrentPayslipsWorkflowViewModel),
            string.Format("ED.UI.Views.UploadCurrentPayslipsWorkflowView,{0}", this.GetType().Assembly.FullName));
    }

    protected override IRunCommandArgs GetRunCommandArgs(ILauncherArguments launcherArguments)
    {
        // The Launcher arguments are used to globally pass certain data around.
        // The RunCommandArgs are used per command. This is why the sequence is as it is
        var commandArgs = base.GetRunCommandArgs(launcherArguments);

        if (launcherArguments.CommandParameters != null)
        {
            // Each parameter whose string form parses as an int is added as a selected employee
            // id, and the rest are ignored. For example, parameters {"12", "abc", 7} add 12 and
            // then 7.
            for (int i = 0; i < launcherArguments.CommandParameters.Length; i++)
            {
                int employeeId;
                if (int.TryParse(launcherArguments.CommandParameters[i].ToString(), out employeeId))
                {
                    commandArgs.CommandArgs.SelectedEmployees.Add(employeeId);
                }
            }
        }

        // These identifiers are copied whether or not any command parameters were supplied.
        commandArgs.CommandArgs.CustomerIdentifier = launcherArguments.CustomerIdentifier;
        commandArgs.CommandArgs.ProductSerialNumber = launcherArguments.CallerSerialNumber;
        commandArgs.CommandArgs.ModuleSerialNumber = launcherArguments.ModuleSerialNumber;

        return commandArgs;
    }

    /// <summary>
    /// The API is disconnected and the resources are removed before the base close handler runs.
    /// </summary>
    protected override void CloseModuleHandler(CloseModuleArgs obj)
    {
        DisconnectAPI();
        RemoveResources(ResourceDictionaryPaths);
        base.CloseModuleHandler(obj);
    }

    private void DisconnectAPI()
    {
        SDK.API.Interfaces.IApi _api = null;
        // The API is resolved from the container. When nothing is resolved, the disconnect is
        // skipped.
        _api = Container.Resolve<SDK.API.Interfaces.IApi>();
        if (_api != null)
        {
            _api.Disconnect();
        }
    }
}
