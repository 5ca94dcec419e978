/*
 * Connects the GDPR request screens to the host launcher. It exposes one launcher command that
 * opens the main search view model. At initialisation it registers a messenger and a service
 * command, then starts that service, and registers the view models, reporting services and
 * resource dictionaries only if the start succeeds. Launch parameters that parse as integers
 * become selected employees in the run arguments. On close it disconnects the API and removes the
 * same dictionaries it added, and a Ninject binding maps IModule to this module.
 */
namespace GDPR.UI
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Common.UI;
    using Common.UI.Commands;
    using Common.UI.Interfaces;
    using Common.UI.Services;
    using Common.UI.Workflow.Workflows;
    using SDK.API.Interfaces;
    using Druid.MVVM.WPF.ViewModel;
    using Ninject.Modules;
    using GDPR.UI.Views;
    using ViewModels;
    using UK.Payroll.Common.Theme;
    using GalaSoft.MvvmLight.Messaging;
    using UI.Commands;
    using Wrappers;
    using Common.UI.Reporting;
    using Common.UI.Helpers;
    using System.Windows;

    /// <summary>
    /// Module containing the logic for the GDPR Requests module.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class GDPRModule : ModuleBase
    {
        /// <summary>
        /// Shared by every instance, and its contents are appended after the search command in each
        /// instance's Commands list.
        /// </summary>
        private static readonly IList<ILauncherCommand> _staticCommands = new List<ILauncherCommand>
            { };

        #region Properties

        /// <summary>
        /// Built on the first read of Commands and reused afterwards, so every later read returns
        /// the same list object.
        /// </summary>
        private List<ILauncherCommand> _commands;

        public override IEnumerable<ILauncherCommand> Commands
        {
            get
            {
                if (_commands == null)
                {
                    // The search command always comes first, and the shared static commands follow
                    // it.
                    _commands = new List<ILauncherCommand>
                    {
                        new ViewLauncherCommand<MainSearchViewModel>(GDPRCommandIdentifiers.GDPR_SAR_COMMAND)
                    };
                    _commands.AddRange(StaticCommands);
                }

                return _commands;
            }
        }

        public static IEnumerable<ILauncherCommand> StaticCommands => _staticCommands;

        #endregion Properties

        #region Methods

        /// <summary>
        /// Initialises the container and registers the dependencies.
        /// </summary>
        /// <param name="launcherArguments"></param>
        /// <param name="container"></param>
        /// <returns>boolean, True if initialised sucessfully, False otherwise</returns>
        protected override bool InitialiseContainer(ILauncherArguments launcherArguments, IServiceContainer container)
        {
            // Base setup runs first, before this module adds its own registrations.
            base.InitialiseContainer(launcherArguments, container);

            //Messenger
            container.Register<GalaSoft.MvvmLight.Messaging.IMessenger, GalaSoft.MvvmLight.Messaging.Messenger>();

            // Register any commands as service commands
            var cmd = new GetGDPRServiceCommand(container);
            // The command is registered before the start request below is sent for its identifier.
            RegisterServiceCommand(cmd);

            string serviceCommand = ServiceCommandIdentifiers.GET_GDPRSERVICE_COMMAND;

            // Startup any required services
            var dataInitialised = StartServiceViaMessenger(serviceCommand, launcherArguments);

            // If the service does not start, no view model, report service or resource is
            // registered and false is returned.
            if (dataInitialised)
            {
                // register resources for the predefined workflows
                PredefinedWorkflows.Instance.SetResourceContext(typeof(GDPRModule));

                //Register ViewModels
                container.Register<MainSearchViewModel>();
                container.Register<StandardAccessRequestViewModel>();
                container.Register<AdHocAccessRequestViewModel>();
                container.Register<DataCheckViewModel>();

                //Register report helper
                container.Register<IReportHelperService, ReportHelperService>();
                //Register report strategy factory
                container.Register<IReportStrategyFactory, UI.Reporting.ReportingStrategyFactory>();

                // Initialise the resource dictionaries
                InitialiseResources(ResourceDictionaryPaths);

                // This runs after InitialiseResources, so the string lookup can see any resources
                // those dictionaries add.
                WebNavHelper.SetRedirectPrefix(UK.Payroll.Common.Theme.ResourceHelper.GetString("RedirectUriPrefix"));
            }

            return dataInitialised;
        }

        /// <summary>
        /// A new list is built on each read. The same five pack URIs are added at initialisation
        /// and removed on close, so both steps stay in step. Four come from this module's Resources
        /// folder and one from the common UI assembly.
        /// </summary>
        public IEnumerable<string> ResourceDictionaryPaths => new List<string>
        {
            "pack://application:,,,/QuaviTia.ZALVADOR.Modules.GDPR.UI;component/" +
            "Resources/" +
            "Resources.xaml",

            "pack://application:,,,/QuaviTia.ZALVADOR.Modules.GDPR.UI;component/" +
            "Resources/" +
            "GeneralStrings.xaml",

            "pack://application:,,,/QuaviTia.ZALVADOR.Modules.GDPR.UI;component/" +
            "Resources/" +
            "ProgressBarTemplate.xaml",

            "pack://application:,,,/QuaviTia.ZALVADOR.Modules.Common.UI;component/ResourceDictionaries/CommonResources.xaml",

            "pack://application:,,,/QuaviTia.ZALVADOR.Modules.GDPR.UI;component/" +
            "Resources/" +
            "AdHocAccessRequestDataTemplates.xaml"
        };

        protected override IRunCommandArgs GetRunCommandArgs(ILauncherArguments launcherArguments)
        {
            var runCommandArgs = base.GetRunCommandArgs(launcherArguments);

            // If we are passed any parameters we need to send them to the
            // command to setup the appropriate start filters.
            if (launcherArguments.CommandParameters != null)
            {
                // Each parameter is tested on its own and non-integers are skipped, so the
                // parameters "12", "abc" and 7 add employees 12 and 7.
                for (var i = 0; i < launcherArguments.CommandParameters.Length; i++)
                {
                    // Make sure we only deal with integers (COMM parameters are objects)
                    if (int.TryParse(launcherArguments.CommandParameters[i].ToString(), out var n))
                    {
                        runCommandArgs.CommandArgs.SelectedEmployees.Add(n);
                    }
                }
            }

            // These identifiers are copied whether or not any command parameters were passed.
            runCommandArgs.CommandArgs.CustomerIdentifier = launcherArguments.CustomerIdentifier;
            runCommandArgs.CommandArgs.ProductSerialNumber = launcherArguments.CallerSerialNumber;
            runCommandArgs.CommandArgs.ModuleSerialNumber = launcherArguments.ModuleSerialNumber;

            return runCommandArgs;
        }

        /// <summary>
        /// Handler for the CloseModule message
        /// </summary>
        /// <param name="obj"></param>
        protected override void CloseModuleHandler(Druid.MVVM.WPF.Common.CloseModuleArgs obj)
        {
            // The API is disconnected and the resources are removed before the base close handling
            // runs.
            DisconnectAPI();
            RemoveResources(ResourceDictionaryPaths);
            base.CloseModuleHandler(obj);
        }

        private void DisconnectAPI()
        {
            IApi api = null;
            api = Container.Resolve<IApi>();
            // Disconnect runs only when resolution returns an instance.
            if (api != null)
            {
                api.Disconnect();
            }
        }

        #endregion Methods
    }

    /// <summary>
    /// Ninject module that will create the require binding classes.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class NinjectBinding : NinjectModule
    {
        /// <summary>
        /// Load the module
        /// </summary>
        public override void Load()
        {
            // Register the main module
            Bind<IModule>().To<GDPRModule>();
        }
    }
}
