/*
 * Base for a launchable module. The first RunCommand does one-time setup: Telerik licensing, theme
 * resources, dispatcher and messenger registration, the service container, and the settings and
 * navigation services. It then turns the launcher arguments into a run-command message sent on the
 * default MVVM Light messenger. RunCommandEventHandler receives such messages, matches them
 * against Commands and, on a match, marks them executed and broadcasts the command's result. The
 * settings and navigation services are started the same way: a run-command message carrying a
 * service command name is sent, and Executed is checked. Shutdown unregisters this instance and
 * disposes the services, so the next RunCommand initialises everything again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using Druid.MVVM.WPF.Common;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using Telerik.Licensing;
using Telerik.Windows.Automation.Peers;
using Theme = UK.Payroll.Common.Theme;

namespace Common.UI
{
    [ExcludeFromCodeCoverage]
    public abstract class ModuleBase : Interfaces.IModule, Interfaces.IModuleResult
    {
        /// <summary>
        /// Becomes true only after every setup step has completed. Shutdown is the only thing that
        /// sets it back to false.
        /// </summary>
        private bool _isInitialised;
        /// <summary>
        /// True only while RunCommand's own setup is running, so a nested RunCommand during that
        /// setup returns Result instead of starting setup again.
        /// </summary>
        private bool _isInitialising;
        private IMessenger _messenger;
        private Services.ServicesModule _servicesModule;
        /// <summary>
        /// These three values are stored by RecordSettings and later written into the settings
        /// service by RegisterSettings.
        /// </summary>
        private string _customerIdentifier;
        private string _callerSerialNumber;
        private string _moduleSerialNumber;

        /// <summary>
        /// RegisterCommands can add extension commands only when this returns a list that accepts
        /// additions.
        /// </summary>
        public abstract IEnumerable<Interfaces.ILauncherCommand> Commands { get; }

        /// <summary>
        /// Sets up the module but sends no command; only RunCommand sends one.
        /// </summary>
        public void Initialise(Interfaces.ILauncherArguments launcherArgs)
        {
            Initialise_Internal(launcherArgs);
        }

        #region Initialisation Methods

        private void Initialise_Internal(Interfaces.ILauncherArguments launcherArguments)
        {
            // Once setup succeeds, further calls do nothing until Shutdown clears the flag.
            if (!_isInitialised)
            {
                // Ensure the licensing is managed by Telerik
                TelerikLicensing.Register();
                // Any failure here is written to the console and ignored, so setup continues.
                DisableTelerikAutomation();

                //Initialise any master/global resources
                InitialiseResources();
                //Initialise Messaging etc.
                InitialiseModule();
                //Initialise the view model locator
                InitialiseContainer_Internal(launcherArguments, Services.ServiceContainer.Instance);

                // If any earlier step throws, the flag stays false and the next call repeats every
                // step.
                _isInitialised = true;
            }
        }

        /// <summary>
        /// Disable the ui automation option from Telerik as this results in leaking Foundation objects
        /// Only applies to releases after the Q3 2014 release
        /// </summary>
        private void DisableTelerikAutomation()
        {
            try
            {
                AutomationManager.AutomationMode = AutomationMode.Disabled;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }


        #endregion


        protected IMessenger Messenger
        {
            get { return _messenger; }
        }

        public virtual Interfaces.ICommandResult RunCommand(Interfaces.ILauncherArguments launcherArgs)
        {
            // The command is sent only on the call that performs setup. Once the module is
            // initialised, later calls just return the current Result and send nothing.
            if (!IsInitialised && !_isInitialising)
            {
                _isInitialising = true;
                try
                {
                    Initialise_Internal(launcherArgs);
                    // The flag is cleared before sending, so handlers that run during the send see
                    // setup as finished.
                    _isInitialising = false;
                    Interfaces.IRunCommandArgs runCommand = GetRunCommandArgs(launcherArgs);

                    // Send runs the registered handlers synchronously, so Result is read only
                    // after they have all returned.
                    _messenger.Send(runCommand);
                }
                catch (Exception ex)
                {
                    // Clearing the flag lets a later RunCommand try setup again after a failure.
                    _isInitialising = false;
                    throw ex;
                }

                return Result as Interfaces.ICommandResult;

            }
            else
            {
                return Result as Interfaces.ICommandResult;
            }


        }



        /// <summary>
        /// Always the process-wide singleton container, whatever instance asks for it.
        /// </summary>
        public Interfaces.IServiceContainer Container
        {
            get
            {
                return Services.ServiceContainer.Instance;
            }
        }

        #region Private Methods

        /// <summary>
        /// Also stores the customer and serial identifiers as a side effect. Each call builds a new
        /// message, so callers can change it without affecting other messages.
        /// </summary>
        protected virtual Interfaces.IRunCommandArgs GetRunCommandArgs(Interfaces.ILauncherArguments launcherArguments)
        {
            RecordSettings(launcherArguments.CustomerIdentifier,
                              launcherArguments.CallerSerialNumber,
                              launcherArguments.ModuleSerialNumber);

            // CommandArgs = { ... } sets properties on the object RunCommandArgs already holds. It
            // does not assign a new one, so that object must not be null.
            var result = new Events.RunCommandArgs()
            {
                CommandArgs =
                { 
                    CustomerIdentifier = launcherArguments.CustomerIdentifier,
                    CustomerPostcode = launcherArguments.CustomerPostcode,
                    ProductProductIdentifier = launcherArguments.CallerProductIdentifier,
                    ProductSerialNumber = launcherArguments.CallerSerialNumber,
                    ProductVersionNumber = launcherArguments.CallerVersionNumber,
                    ModuleProductIdentifier = launcherArguments.ModuleProductIdentifier,
                    ModuleSerialNumber = launcherArguments.ModuleSerialNumber,
                    ModuleVersionNumber = launcherArguments.ModuleVersionNumber,
                    Username = launcherArguments.Username,
                    Password = launcherArguments.Password,
                    CompanyDataPath = launcherArguments.CompanyDataPath,
                    CommandName = launcherArguments.CommandName,
                    OwnerHandle = launcherArguments.OwnerHandle,
                    CommandParameters = (object[]) launcherArguments.CommandParameters
                }
            };
            return result;
        }




        /// <summary>
        /// Event handler for the RunCommandEvent.
        /// </summary>
        /// <param name="runCommandArgs"></param>
        public void RunCommandEventHandler(Interfaces.IRunCommandArgs runCommandArgs)
        {
            // The parser is built on every message from the current Commands, so commands added
            // later by RegisterCommands are matched too.
            var parser = new Services.CommandParser(Commands);
            var commandDef = parser.ParseCommand(runCommandArgs.CommandArgs);

            // With no match, Executed stays false, and StartServiceViaMessenger reads that as the
            // service being unavailable.
            if (commandDef != null)
            {
                runCommandArgs.Executed = true;
                // The value returned by the command is itself sent on the messenger to whoever is
                // registered for its type.
                Messenger.Send(commandDef.Execute());
            }
        }

        protected virtual void InitialiseResources()
        {
            // This should never be true, even in case of any unit tests as the existence 
            // of a new Application object is all that is required to avoid some of the
            // exceptions caused by Warnings being raised by the resource manager
            if (Application.Current == null)
            {
                // Creating the object makes it Application.Current. OnExplicitShutdown keeps it
                // alive when its windows close.
                var application = new Application {ShutdownMode = ShutdownMode.OnExplicitShutdown};
            }
            Theme.ResourceHelper.ChangeTheme(Application.Current, Theme.ThemesEnum.SBSTheme);
        }

        protected virtual void InitialiseModule()
        {
            // DispatcherHelper captures the dispatcher of the calling thread, so this must run on
            // the UI thread.
            DispatcherHelper.Initialize();

            // WPF allows this metadata override only once per type, so after a Shutdown and a
            // second setup the call throws, and the handler inside ignores the exception.
            FixXAMLCurrencyFormat();

            // Register all the messages within this extension.
            _messenger = GalaSoft.MvvmLight.Messaging.Messenger.Default;
            // Both registrations use this instance as the recipient, which is what lets Shutdown
            // remove them in one Unregister call.
            _messenger.Register<Interfaces.IRunCommandArgs>(this, RunCommandEventHandler);
            _messenger.Register<CloseModuleArgs>(this, CloseModuleHandler);
        }

        void InitialiseContainer_Internal(Interfaces.ILauncherArguments launcherArguments, Services.ServiceContainer container)
        {
            if (!_isInitialised)
            {
                try
                {
                    //Keep command line arguments in container for later use.
                    container.RegisterInstance(launcherArguments);

                    var viewProvider = container.Resolve<Druid.MVVM.WPF.Services.IViewProvider>();
                    //Initialise global services.
                    _servicesModule = new Services.ServicesModule(container, viewProvider, _messenger);


                    //Call the settings module to get the settings service.
                    if (StartServiceViaMessenger(Services.ServiceCommandIdentifiers.GET_SETTINGSSERVICE_COMMAND, launcherArguments))
                    {
                        RegisterSettings();
                    }

                    //Call the navigation module to get the navigation service.
                    if (StartServiceViaMessenger(Services.ServiceCommandIdentifiers.GET_NAVIGATIONSERVICE_COMMAND, launcherArguments))
                    {
                        //Assign Launchpad to components.
                        container.Resolve<Druid.MVVM.WPF.Services.INavigationService>().MainOwnerHandle = launcherArguments.OwnerHandle;
                        // The derived-class hook runs only when the navigation service was found;
                        // otherwise setup still counts as complete without it.
                        InitialiseContainer(launcherArguments, container);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// The default rebinds DispatcherHelper and returns true. InitialiseContainer_Internal
        /// ignores the returned value.
        /// </summary>
        protected virtual bool InitialiseContainer(Interfaces.ILauncherArguments launcherArguments, Interfaces.IServiceContainer container)
        {
            //initialise the container - this calls after the settings and navigation services have been initialised.

            DispatcherHelper.Reset();
            DispatcherHelper.Initialize();

            return true;
        }

        protected virtual void RegisterServiceCommand(Interfaces.ILauncherCommand command)
        {
            _messenger.Send(command);
        }

        protected virtual bool StartServiceViaMessenger(string service, Interfaces.ILauncherArguments launcherCommandArgs)
        {
            // Reuses the normal message but replaces the command name with the service identifier.
            // Executed is true only if some handler matched during the synchronous Send.
            Interfaces.IRunCommandArgs getSettingsService = GetRunCommandArgs(launcherCommandArgs);

            getSettingsService.CommandArgs.CommandName = service;
            _messenger.Send(getSettingsService);

            return getSettingsService.Executed;

        }
        
        #endregion

        #region XAML Fix

        /// <summary>
        /// This function is used to fix the date and currency formats within XAML on WPF forms.
        /// Avoids us having to specify xlang for every xaml file we have.
        /// </summary>
        private void FixXAMLCurrencyFormat()
        {
            // Exceptions are swallowed, including the one thrown when the override already exists.
            try
            {
                // override the language for all .xaml in this app using the current culture over-rides
                FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement),
                                                                   new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(
                                                                       System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag)));
            }
            catch (Exception)
            {
            }
        }

        #endregion

        public bool IsInitialised
        {
            get { return _isInitialised; }
        }

        /// <summary>
        /// Order matters here: the extension's container setup comes first, then its resource
        /// dictionaries are merged, then its commands are added.
        /// </summary>
        protected virtual void InitialiseExtension(Interfaces.IModuleExtension extension, IViewModelLocator container)
        {
            if (extension != null)
            {
                extension.InitialiseContainer(container);
                //Merge all the extensions resources.
                InitialiseResources(extension.ResourceDictionaryPaths);
                //Register any new commands from the extension.
                RegisterCommands(extension.Commands);
            }
        }

        protected virtual void RegisterCommands(IEnumerable<Interfaces.ILauncherCommand> newCommands)
        {
            if (newCommands != null)
            {
                // An array passes this cast, but Add on it throws. A sequence that is not a list
                // is skipped without error.
                var command = Commands as IList<Interfaces.ILauncherCommand>;
                if (command != null)
                {
                    foreach (var newCommand in newCommands)
                    {
                        // Contains uses equality, so a command that is already present is not
                        // added a second time.
                        if (!command.Contains(newCommand))
                            command.Add(newCommand);
                    }
                }
            }
        }

        /// <summary>
        /// Merges the resource dictionaries associated with the specified resource paths.
        /// </summary>
        /// <param name="resourcePaths">The paths of the resources to add.</param>
        protected virtual void InitialiseResources(IEnumerable<string> resourcePaths)
        {
            if (resourcePaths != null)
            {
                foreach (var resource in resourcePaths)
                {
                    // An entry counts as already merged when its source matches the path as an
                    // absolute URI. Shared dictionaries are compared through their own type.
                    if (Application.Current.Resources.MergedDictionaries.FirstOrDefault(r => ((!(r is Sage.DesignSystem.Theme.SharedResourceDictionary))
                                                                                              && r.Source.AbsoluteUri == resource) ||
                                                                                              (r is Sage.DesignSystem.Theme.SharedResourceDictionary) && (r as Sage.DesignSystem.Theme.SharedResourceDictionary).Source.AbsoluteUri == resource) == null)
                    {
                        // The path must be an absolute URI, or the Uri constructor throws.
                        Application.Current.Resources.MergedDictionaries.Add(new Sage.DesignSystem.Theme.SharedResourceDictionary { Source = new Uri(resource, UriKind.Absolute) });
                    }
                }
            }
        }
        protected virtual void RemoveResources(IEnumerable<string> resourcePaths)
        {
            //Remove all shared resource dictionaries from the merged dictionaries collection
            //They will be reloaded as resource dictionaries as part of the 
            //Resource cleanup process via the resource helper
            Sage.DesignSystem.Theme.SharedResourceDictionary.ClearAll();

            // resourcePaths must not be null here, unlike in InitialiseResources.
            foreach (var path in resourcePaths)
            {
                var resource = Application.Current.Resources.MergedDictionaries.FirstOrDefault(r => !(r is Sage.DesignSystem.Theme.SharedResourceDictionary) && r.Source.AbsoluteUri == path);
                if (resource != null)
                {
                    Application.Current.Resources.MergedDictionaries.Remove(resource);
                }
                var sres = Application.Current.Resources.MergedDictionaries.FirstOrDefault(r => (r is Sage.DesignSystem.Theme.SharedResourceDictionary) && (r as Sage.DesignSystem.Theme.SharedResourceDictionary).Source.AbsoluteUri == path);
                if (sres != null)
                {
                    Application.Current.Resources.MergedDictionaries.Remove(sres);
                }
            }
        }

        /// <summary>
        /// Must follow a successful setup, because before that _messenger and _servicesModule are
        /// null.
        /// </summary>
        public void Shutdown()
        {
            Theme.ResourceHelper.RemoveCurrentTheme(Application.Current);

            _messenger.Unregister(this);
            _servicesModule.Dispose();
            Services.ServiceContainer.Instance.Dispose();

            GC.Collect();

            // Resetting both flags makes the next RunCommand run full setup again.
            _isInitialised = false;
            _isInitialising = false;
        }

        public object Result { get; set; }

        /// <summary>
        /// Any CloseModuleArgs sent on the default messenger shuts this module down.
        /// </summary>
        protected virtual void CloseModuleHandler(CloseModuleArgs obj)
        {
            Shutdown();
        }

        #region record the current settings

        // Create fields to store the various settings in case they need to be re-registered.
        private void RecordSettings(string CustomerIdentifier, string CallerSerialNumber, string ModuleSerialNumber)
        {
            _customerIdentifier = CustomerIdentifier;
            _callerSerialNumber = CallerSerialNumber;
            _moduleSerialNumber = ModuleSerialNumber;
        }

        private void RegisterSettings()
        {
            string CustomerIdentifier = _customerIdentifier;
            string CallerSerialNumber = _callerSerialNumber;
            string ModuleSerialNumber = _moduleSerialNumber;

            // Relies on GetRunCommandArgs having already stored the identifiers, which
            // StartServiceViaMessenger guarantees.
            Interfaces.ISettingsService settingsSvc = (Interfaces.ISettingsService) this.Container.Resolve<Interfaces.ISettingsService>();
            
            // set the settings required for PDX; ordering of updates required to ensure EExportLocationType.Mobile_VRS
            settingsSvc.Set("CustomerIdentifier", CustomerIdentifier);
            settingsSvc.Set("CallerSerialNumber", CallerSerialNumber);
            settingsSvc.Set("ModuleSerialNumber", ModuleSerialNumber);
        }

        #endregion


    }
}
