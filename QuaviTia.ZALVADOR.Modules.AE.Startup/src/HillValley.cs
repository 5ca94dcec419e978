/*
 * Connects the module to its host through IModuleExtension. InitialiseContainer sets up shared
 * workflow and wizard state, then registers the module's view models with the locator, pairing
 * many of them with one of three shared views. Started sets the web redirect prefix from a
 * resource string, and Closedown disposes the three singletons the module uses. The host can also
 * read ResourceDictionaryPaths for three pack URIs and Commands for one launcher that opens
 * MainViewModel. The launcher list is static, so every instance hands out the same list.
 */
using System.Collections.Generic;
using AE.HillValley.Persistence;
using AE.HillValley.ViewModels;
using AE.HillValley.ViewModels.OrganiseData;
using Common.UI.Commands;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Common.UI.Workflow.Persistence;
using Common.UI.Workflow.Workflows;
using Common.UI.Workflow.WorkflowModel;
using Druid.MVVM.WPF.ViewModel;

namespace AE.HillValley
{
    public class HillValley : IModuleExtension
    {
        #region Private Members
        /// <summary>
        /// Shared by all instances and filled on the first read of StaticCommands.
        /// </summary>
        private static IList<ILauncherCommand> _commands;
        #endregion

        #region Public Properties

        public void InitialiseContainer(IViewModelLocator container)
        {
            // Gives the process-wide PredefinedWorkflows singleton this module's type as its
            // resource context; Closedown disposes the same singleton.
            PredefinedWorkflows.Instance.SetResourceContext(typeof(HillValley));

            // Assigned on the Task type itself, so one provider serves all tasks.
            Task.TaskViewModelTypeProvider = new TaskViewModelTypeProvider();

            // The service must be registered before the next line resolves it; the resolved
            // instance becomes the store that WizardStateManager reads through a static property.
            container.Register<IPersistentStateService, PersistentStateService>();
            WizardStateManager.StateService = container.Resolve<IPersistentStateService>();

            container.Register<MainViewModel>();
            container.Register<HelloViewModel>();
            container.Register<PrintOrganiseDataSummaryViewModel>();

            // Each workflow view model is registered and mapped to the shared WorkflowView.
            RegisterWorkflowViewModel<FutureWorkflowViewModel>(container);
            RegisterWorkflowViewModel<LessThan6WeeksWorkflowViewModel>(container);
            RegisterWorkflowViewModel<MoreThan6WeeksWorkflowViewModel>(container);

            container.Register<ViewModels.Stages.StageTaskListViewModel>();
            container.Register<ViewModels.Stages.DoneViewModel>();
            container.Register<ViewModels.Stages.NotYetImplementedViewModel>();
            container.Register<ViewModels.Stages.ManualOrNoneViewModel>();
            container.Register<ViewModels.Stages.PostponeOrAssessViewModel>();
            container.Register<ViewModels.OrganiseDataViewModel>();
            container.Register<NyiViewModel>();
            container.Register<SummaryViewModel>();
            container.Register<ViewModels.Stages.AcceptToContinueViewModel>();
            container.Register<ViewModels.RestoreDataViewModel>();
            container.Register<ViewModels.Stages.SetupPDXOrContinueViewModel>();

            // These four view models all use ViewWithGrid as their view.
            RegisterGridTaskViewModel<GrantAccessViewModel>(container);
            RegisterGridTaskViewModel<SetupPensionSchemesViewModel>(container);
            RegisterGridTaskViewModel<ConfirmNonUKWorkersViewModel>(container);
            RegisterGridTaskViewModel<SetupPayElementsViewModel>(container);
            
            // These four all use OrganiseDataGridView as their view.
            RegisterOrganiseDataViewModel<EmployeesNotInAPensionViewModel>(container);
            RegisterOrganiseDataViewModel<HowDidTheyJoinViewModel>(container);
            RegisterOrganiseDataViewModel<HowDidTheyLeaveViewModel>(container);
            RegisterOrganiseDataViewModel<PostponedUntilWhenViewModel>(container);

            container.Register<RecordTPRAdviceViewModel>();

        }

        public void Started()
        {
            // Reads the RedirectUriPrefix string from the theme resources and passes it to
            // WebNavHelper as the redirect prefix.
            WebNavHelper.SetRedirectPrefix(UK.Payroll.Common.Theme.ResourceHelper.GetString("RedirectUriPrefix"));
        }

        /// <summary>
        /// Registers T and tells the view lookup service which view displays it. The view is named
        /// by an assembly-qualified type string built from this module's assembly: for
        /// FutureWorkflowViewModel it is "AE.HillValley.Views.WorkflowView," followed by the
        /// assembly's full name. The lookup service must already be resolvable from the container.
        /// </summary>
        void RegisterWorkflowViewModel<T>(IViewModelLocator container)
            where T : WorkflowViewModelBase
        {
            var viewLookupService = container.Resolve<Druid.MVVM.WPF.Services.IViewLookupService>();
            container.Register<T>();
            viewLookupService.Register(typeof(T), string.Format("AE.HillValley.Views.WorkflowView,{0}", GetType().Assembly.FullName));
        }

        /// <summary>
        /// Same steps as RegisterWorkflowViewModel, but maps T to ViewWithGrid.
        /// </summary>
        void RegisterGridTaskViewModel<T>(IViewModelLocator container)
            where T : ViewModelBase
        {
            var viewLookupService = container.Resolve<Druid.MVVM.WPF.Services.IViewLookupService>();
            container.Register<T>();
            viewLookupService.Register(typeof(T), string.Format("AE.HillValley.Views.ViewWithGrid,{0}", GetType().Assembly.FullName));
        }
        
        /// <summary>
        /// Same steps again, mapping T to OrganiseDataGridView in the OrganiseData views namespace.
        /// </summary>
        void RegisterOrganiseDataViewModel<T>(IViewModelLocator container)
            where T : ViewModelBase
        {
            var viewLookupService = container.Resolve<Druid.MVVM.WPF.Services.IViewLookupService>();
            container.Register<T>();
            viewLookupService.Register(typeof(T), string.Format("AE.HillValley.Views.OrganiseData.OrganiseDataGridView,{0}", GetType().Assembly.FullName));
        }

        /// <summary>
        /// Builds a new list on each read: one dictionary from this module, then one each from the
        /// AE common and common UI assemblies.
        /// </summary>
        public IEnumerable<string> ResourceDictionaryPaths
        {
            get
            {
                return new List<string>()
                {
                    "pack://application:,,,/QuaviTia.ZALVADOR.Modules.AE.Startup;component/Resources/Resources.xaml"
                    , "pack://application:,,,/QuaviTia.ZALVADOR.Modules.AE.Common;component/Resources/Websites.xaml"
                    , "pack://application:,,,/QuaviTia.ZALVADOR.Modules.Common.UI;component/ResourceDictionaries/CommonResources.xaml"
                };
            }
        }

        /// <summary>
        /// Returns the static list, so instance and static callers get the same object.
        /// </summary>
        public IEnumerable<ILauncherCommand> Commands
        {
            get
            {
                return StaticCommands;
            }
        }

        public static IEnumerable<ILauncherCommand> StaticCommands
        {
            get
            {
                // Created on the first read and kept for the rest of the process.
                if (_commands == null)
                {
                    _commands = new List<ILauncherCommand>
                    {
                        new ViewLauncherCommand<MainViewModel>("Hill Valley - Main")
                    };
                }
                return _commands;
            }
        }

        /// <summary>
        /// Disposes the workflow, wizard state and product identifier singletons.
        /// </summary>
        public void Closedown()
        {
            PredefinedWorkflows.Instance.Dispose();
            WizardStateManager.Instance.Dispose();
            ProductIdentifier.Instance.Dispose();
        }


        #endregion
    }
}
