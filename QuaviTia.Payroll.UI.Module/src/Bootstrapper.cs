/*
 * Hosts a Prism application for one WPF view or dialog inside a host window given by a native
 * handle. Run drives RegisterTypes, ConfigureModuleCatalog, CreateShell and InitializeShell.
 * ConfigureModuleCatalog keeps the module manager and catalog that LoadModule later needs, so
 * LoadModule must follow Run. ShowInitialView then navigates ContentRegion to View with
 * Parameters.InArgs and blocks on the main window, while ShowDialog opens View.Name through the
 * dialog service. Parent, View and Parameters are read during Run, so they must be set before it.
 */
using DryIoc;
using Prism;
using Prism.DryIoc;
using Prism.Ioc;
using Prism.Regions;
using Prism.Services.Dialogs;
using Sage.DesignSystem.Theme;
using QuaviTia.Payroll.API.Helpers;
using QuaviTia.Payroll.API.PropertyDetailGenerators;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Common.Views;
using QuaviTia.Payroll.UI.Module.Views;
using QuaviTia.Payroll.WageVerification.Presentation;
using QuaviTia.Services.Licencing;
using QuaviTia.Services.Licencing.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using Prism.Modularity;
using Telerik.Licensing;

namespace QuaviTia.Payroll.UI.Module
{
    public class Bootstrapper : PrismBootstrapper
    {
        /// <summary>
        /// Built anew on each read and merged into the application resources before the shell is
        /// resolved; sources that are already merged are skipped.
        /// </summary>
        private static List<string> SharedResourceDictionaries => new List<string>{
                                                                         "pack://application:,,,/Sage.DesignSystem.Theme.Telerik;component/SageDesignSystemTelerik.xaml" ,
                                                                         "pack://application:,,,/Sage.DesignSystem.Theme;component/Themes/light.xaml",
                                                                         "pack://application:,,,/QuaviTia.Payroll.UI.Module;component/Resources/GeneralStrings.xaml"
                                                                     };

        /// <summary>
        /// True while ShowInitialView blocks on the main window; CreateShell on this instance then
        /// returns null instead of building a second shell.
        /// </summary>
        private bool _showingView;

        /// <summary>
        /// Both are captured in ConfigureModuleCatalog during Run and stay null until then.
        /// </summary>
        IModuleManager _moduleManager;
        IModuleCatalog _moduleCatalog;

        public Bootstrapper()
        {
            TelerikLicensing.Register();
        }
        public IntPtr Parent { get; set; }

        public System.Type View { get; set; }

        public Parameters Parameters { get; set; }

        /// <summary>
        /// Returns whether the dialog closed with OK. success is written only by the result
        /// callback, so it stays false if the callback has not run by the time the dialog service
        /// returns.
        /// </summary>
        public virtual bool ShowDialog(IDialogParams parameters)
        {
            bool success = false;
            var dialogParameters = new DialogParameters { { "Parameters", parameters }, { "Parent", Parent } };

            var dialogService = Container.Resolve<SageDialogService>();
            var view = Container.Resolve<DialogView>();
            var parent = Parent;
            // A zero handle means there is no host window to own the dialog.
            if (parent.ToInt32() != 0)
            {
                // GetWindow returns null when the resolved view is not hosted in a window yet, and
                // ownership is then skipped.
                var window = Window.GetWindow(view);
                if (window != null)
                {
                    WindowInteropHelper helper = new WindowInteropHelper(window);
                    helper.Owner = parent;
                    window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }
            }

            // The short type name of View selects the dialog, e.g. DialogView for
            // typeof(DialogView).
            dialogService.ShowDialog(View.Name, dialogParameters, r => {
                                                                      if (r.Result == ButtonResult.OK)
                                                                      {
                                                                          success = true;
                                                                      }
                                                                      else
                                                                      {
                                                                          success = false;
                                                                      }
                                                                  }, parent);
            return success;

        }

        /// <summary>
        /// Loads dependents depth-first before the module itself, so dependencies reach the catalog
        /// first. Modules are identified by type name, so a second module with the same type name
        /// is skipped. Any exception is swallowed and leaves that module unloaded, including the
        /// null fields when this is called before Run.
        /// </summary>
        public void LoadModule(ISageModule module)
        {
            if (module == null)
            {
                return;
            }
            try
            {
                foreach (var dependentModule in module.DependentModules ?? Array.Empty<ISageModule>())
                {
                    LoadModule(dependentModule);
                }
                // The check comes after the dependency loop, so dependents are still visited when
                // the module itself is already loaded.
                if (_moduleCatalog.Modules.Any(info => info.ModuleName == module.GetType().Name))
                {
                    return;
                }

                var moduleType = module.GetType();
                _moduleCatalog.AddModule(new ModuleInfo(moduleType, moduleType.Name));
                _moduleManager.LoadModule(moduleType.Name);
            }
            catch (Exception)
            {
                //move on.
            }
        }

        /// <summary>
        /// Parameters must be non-null, because its InArgs are passed as the "params" navigation
        /// parameter.
        /// </summary>
        internal void ShowInitialView(Action callbackAfterNavigate = null)
        {
            var res = Container.Resolve<IRegionManager>()
                               .RegisterViewWithRegion("ContentRegion", View);

            var np = new NavigationParameters { { "params", Parameters.InArgs } };
            res.RequestNavigate("ContentRegion", View.FullName, np);

            try
            {
                // The flag is set before the callback and the blocking call; the finally clears it
                // even if showing throws.
                _showingView = true;
                // Runs after navigation is requested and before blocking, which lets Launch close
                // its loading window.
                callbackAfterNavigate?.Invoke();
                Application.Current.MainWindow?.ShowDialog(); // Causes the thread to block.
            }
            finally
            {
                _showingView = false;
            }
        }

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Runs first so view models resolved later can take the InArgs interfaces.
            RegisterParameters(containerRegistry);
            LoggerHelper.InitialiseLogger(containerRegistry.GetContainer());

            containerRegistry.Register<IDialogService, SageDialogService>();
            containerRegistry.Register<IConfirmationDialog, ConfirmationDialog>();
            containerRegistry.Register<INotificationDialog, NotificationDialog>();
            containerRegistry.Register<ILicencingService, LicencingService>();
            containerRegistry.Register<ILicencingSDKHandler, LicencingSdkHandler>();

            var mapper = MapperFactory.CreateMapper();
            var employeePropertyGeneratorFactory = new EmployeePropertyGeneratorFactory(mapper);
        }

        protected override DependencyObject CreateShell()
        {
            // When the host process has no WPF Application, one is created, and constructing it
            // sets Application.Current. OnExplicitShutdown keeps it alive when its windows close,
            // so later launches can reuse it.
            if (Application.Current == null)
            {
                new Application();
                Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            }
            if (_showingView)
            {
                return null;
            }
            // Merged before ShellView is resolved so its XAML can find the shared styles and
            // strings.
            AddSharedResourceDictionaries();

            var view = Container.Resolve<ShellView>();
            var parent = Parent;

            if (parent.ToInt32() != 0)
            {
                WindowInteropHelper helper = new WindowInteropHelper(view);
                helper.Owner = parent;
                view.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            return view;
        }

        protected override void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
            base.ConfigureModuleCatalog(moduleCatalog);

            moduleCatalog.AddModule<CommonUIModule>();
            // Stored for LoadModule, which adds modules at runtime after Run has finished.
            _moduleManager = Container.Resolve<IModuleManager>();
            _moduleCatalog = moduleCatalog;
        }

        protected override void InitializeShell(DependencyObject shell)
        {
            base.InitializeShell(shell);

            // Makes the new shell the main window that ShowInitialView shows modally; when
            // CreateShell returned null, the cast yields null.
            if (Application.Current.MainWindow == null || !Application.Current.MainWindow.Equals(shell))
            {
                Application.Current.MainWindow = shell as Window;
            }
        }

        protected override void OnInitialized()
        {
        }

        private void AddSharedResourceDictionaries()
        {
            foreach (var sharedResourceDictionary in SharedResourceDictionaries)
            {
                var resourceDictionary = new SharedResourceDictionary { Source = new Uri(sharedResourceDictionary, UriKind.Absolute) };
                // Compares by Source so repeated bootstrapping in the same Application does not
                // merge the same dictionary twice.
                if (Application.Current.Resources.MergedDictionaries.All(r => r.Source != resourceDictionary.Source))
                {
                    Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
                }
            }
        }

        /// <summary>
        /// Registers InArgs under each interface it implements that derives from IUIParameters,
        /// excluding IUIParameters itself. For example, InArgs implementing IPayslipParams :
        /// IUIParameters is registered as IPayslipParams only. If it implements IUIParameters
        /// alone, it is registered as IUIParameters. Nothing is registered when Parameters or
        /// InArgs is null or InArgs is not an IUIParameters.
        /// </summary>
        private void RegisterParameters(IContainerRegistry containerRegistry)
        {
            var uiParams = Parameters?.InArgs as IUIParameters;
            if (uiParams != null)
            {
                var uiParametersInterfaceType = typeof(IUIParameters);
                var uiParameterInterfaces = Parameters.InArgs.GetType()
                                                      .GetInterfaces()
                                                      .Where(i => uiParametersInterfaceType.IsAssignableFrom(i) && i != uiParametersInterfaceType);
                foreach (var customULParametersInterface in uiParameterInterfaces)
                {
                    containerRegistry.RegisterInstance(customULParametersInterface, Parameters.InArgs);
                }
                if (!uiParameterInterfaces.Any())
                {
                    containerRegistry.RegisterInstance(uiParams);
                }
            }
        }


    }
}
