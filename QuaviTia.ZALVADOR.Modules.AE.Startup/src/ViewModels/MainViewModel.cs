/*
 * Hosts the staging-date wizard inside one window. Initialise builds a local navigation service,
 * subscribes to workflow messages and then resumes the persisted workflow or shows HelloViewModel.
 * HelloViewModel reports its chosen workflow back through the StartWorkflow callback, and a
 * BackedOutOfWorkflow message returns the user to HelloViewModel. _localNavService exists only
 * after Initialise, so navigation methods depend on that call order.
 */
using System;
using System.Linq;
using AECommon.Helpers;
using Common.UI.Helpers;
using Common.UI.Steps;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using Autoenrolment.AppServices.Interfaces;
using Common.UI.ViewModel;

namespace AE.HillValley.ViewModels
{
    public class MainViewModel : PersistingViewModel
    {
        public MainViewModel(INavigationService ns, IViewProvider viewProvider, IViewModelLocator locator, IViewLookupService viewLookupService, IAppServiceAE aeService)
            : base(ns)
        {
            _viewProvider = viewProvider;
            _locator = locator;
            _viewLookupService = viewLookupService;
            _aeService = aeService;
        }

        #region Initialisation
        public override void Initialise(IView view)
        {
            base.Initialise(view);

            // Must be created before ShowState below, because both ShowHelloViewModel and
            // StartWorkflow navigate through it.
            _localNavService = new SingleWindowNavigationService(View, _viewProvider, _locator, _viewLookupService);
            MessengerInstance.Register<AE.HillValley.Messages.WorkflowMessage>(this, HandleMessage);

			ShowState(Common.UI.Workflow.Persistence.WizardStateManager.Instance.State);
        }
        public override void Initialise<A>(IView view, A args)
        {
            // Only a boxed WorkflowEnum is accepted. The cast through object is required to
            // convert the generic argument, and the shared state is updated before base
            // initialisation runs.
            if (args != null && args.GetType() == typeof(Common.UI.Workflow.WorkflowModel.WorkflowEnum))
            {
                Common.UI.Workflow.Persistence.WizardStateManager.Instance.State.Workflow = (Common.UI.Workflow.WorkflowModel.WorkflowEnum)(object)args;
            }
            base.Initialise(view, args);
        }
        #endregion

        /// <summary>
        /// Direction is Back only while HelloViewModel is being shown, and is reset to None
        /// afterwards.
        /// </summary>
        private void HandleMessage(AE.HillValley.Messages.WorkflowMessage gm)
        {
            switch (gm.Message)
            {
                case AE.HillValley.Messages.WorkflowMessageEnum.BackedOutOfWorkflow:
                    {
                        this.Direction = DirectionEnum.Back;
                        this.ShowHelloViewModel();
                        this.Direction = DirectionEnum.None;
                    }
                    break;
            }
        }

        // ***************************************************************
        // This methods needs to return true for this module to be loaded.
        // ***************************************************************
        public override void CheckViewCanBeShown(System.Action<bool> resultAction)
        {
            // The module loads only when the checker returns true.
            resultAction(InfringementChecker.Instance.Check());
        }

        /// <summary>
        /// Returns true unless the service succeeds and reports a different workflow from the
        /// stored one. For example, stored StagingDateWithin6Weeks with server StagingDateInFuture
        /// gives false. A missing service or failed query trusts the stored value.
        /// </summary>
        private bool CheckWorkflowType(Common.UI.Workflow.Persistence.WizardState state)
        {
            bool result = true;
            if (state.HasWorkflow)
            {
                if (state.Workflow.HasValue)
                {
                    if (_aeService != null)
                    {
                        var workflowResult = _aeService.HillValleyWorkflowOperations.GetHighestPriorityWorkflow();

                        if (workflowResult.Validation.Succeeded)
                        {
                            var workflowEnum = Helpers.WorkflowTypeMapper.MapAppServiceWorkflowEnum(workflowResult.Data);
                            if(state.Workflow.Value != workflowEnum)
                            {
                                result = false;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Starts the stored workflow, or shows the initial view when there is no usable one.
        /// </summary>
        /// <param name="state">The wizard's current state</param>
        public void ShowState(Common.UI.Workflow.Persistence.WizardState state)
        {
            try
            {
                // The checks short-circuit in order, so HasWorkflow and Workflow.Value are read
                // only on a non-null state, and the server check runs last.
                if (state == null
                || !state.HasWorkflow
                || !state.Workflow.HasValue
                || !CheckWorkflowType(state))
                {
                    this.ShowHelloViewModel();
                }
                else
                {
                    this.StartWorkflow(state.Workflow.Value);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public DirectionEnum Direction
        {
            get { return _direction; }
            set { Set<DirectionEnum>(() => Direction, ref _direction, value); }
        }

        /// <summary>
        /// Show the initial view of the wizard.
        /// </summary>
        private void ShowHelloViewModel()
        {
            try
            {
                // StartWorkflow is passed as the callback that HelloViewModel stores and invokes
                // once a workflow with stages is chosen.
                _localNavService.ShowViewModel<ViewModels.HelloViewModel, Action<Common.UI.Workflow.WorkflowModel.WorkflowEnum>>((args) => StartWorkflow(args), null, true, false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The child view hosted by the local navigation service is closed before this view's own
        /// close handling.
        /// </summary>
        public override void OnClosed()
        {
            if (_localNavService != null && _localNavService.CurrentView != null)
                _localNavService.CurrentView.TryClose(null);

            base.OnClosed();
        }

        /// <summary>
        /// The details are read before the try, so only a failure of the save is absorbed. When the
        /// read succeeds, OnCancel runs whether or not the save succeeded.
        /// </summary>
        protected override void OnSave()
        {
            // Reread data from server
            var postStagingDateDetails = _aeService.SettingsOperations.GetPostStagingDateDetails().Data;
            postStagingDateDetails.AllDone = true;
            try
            {
                _aeService.SettingsOperations.SetPostStagingDateDetails(SDK.API.Interfaces.CommandOperation.Execute, postStagingDateDetails);
            }
            catch (Exception)
            {
                // don't care, as we're about to close the module
            }
            finally
            {
                OnCancel();
            }
        }

        /// <summary>
        /// Each of the three workflows resolves its view model into CurrentWorkflowViewModel and
        /// navigates to that type. Any other value, including None, changes nothing.
        /// </summary>
        private void StartWorkflow(Common.UI.Workflow.WorkflowModel.WorkflowEnum wft)
        {
            switch (wft)
            {
                case Common.UI.Workflow.WorkflowModel.WorkflowEnum.StagingDateInFuture:
                    this.CurrentWorkflowViewModel = _locator.Resolve<ViewModels.FutureWorkflowViewModel>();
                    this._localNavService.ShowViewModel<ViewModels.FutureWorkflowViewModel>();
                    break;

                case Common.UI.Workflow.WorkflowModel.WorkflowEnum.StagingDateOver6WeeksAgo:
                    this.CurrentWorkflowViewModel = _locator.Resolve<ViewModels.MoreThan6WeeksWorkflowViewModel>();
                    this._localNavService.ShowViewModel<ViewModels.MoreThan6WeeksWorkflowViewModel>();
                    break;

                case Common.UI.Workflow.WorkflowModel.WorkflowEnum.StagingDateWithin6Weeks:
                    this.CurrentWorkflowViewModel = _locator.Resolve<ViewModels.LessThan6WeeksWorkflowViewModel>();
                    this._localNavService.ShowViewModel<ViewModels.LessThan6WeeksWorkflowViewModel>();
                    break;
            }
        }

        #region Fields
        readonly IViewModelLocator _locator;
        INavigationService _localNavService;
        readonly IViewProvider _viewProvider;
        readonly IViewLookupService _viewLookupService;
        readonly IAppServiceAE _aeService;
        DirectionEnum _direction;
        #endregion

        #region Properties
        /// <summary>
        /// Set only by StartWorkflow; it stays null until a workflow has been started.
        /// </summary>
        public WorkflowViewModelBase CurrentWorkflowViewModel{ get; private set; }
        #endregion
    }
}
