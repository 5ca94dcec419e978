/*
 * Drives a multi-stage wizard whose steps come from a predefined workflow, and grows or shrinks it
 * when the user picks an option on a decision stage. Two lists are kept aligned: Workflow.Stages
 * holds the stage models, and _steps holds the StepWrapper entries the base step manager
 * navigates. Forward and back moves on a decision stage insert or remove that option's stages, and
 * record or drop the decision in WizardStateManager's shared state, which is saved after each
 * move. On first Initialise the saved stage and decisions rebuild the branched workflow. Each
 * stage is shown through a child view model, whose flags drive the Next, Back, Close and Finish
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using Autoenrolment.AppServices.Interfaces;
using Common.UI.Helpers;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight;
using Common.UI.Steps;
using Common.UI.ViewModel.Extensions;
using Common.UI.Workflow.Persistence;
using Common.UI.Workflow.Workflows;
using Common.UI.Workflow.WorkflowModel;
using AE.HillValley.ViewModels.Stages;
using UK.Payroll.Common.Theme;
using AE.HillValley.Messages;
using System.Windows;
using SDK.API.Interfaces.Enumerations;
using Task = Common.UI.Workflow.WorkflowModel.Task;

namespace AE.HillValley.ViewModels
{
    /// <summary>
    /// Steps are matched to stages by StageType, so a workflow is expected to hold at most one
    /// stage of each StageType.
    /// </summary>
    public class WorkflowViewModelBase : StepManagerBaseViewModel<StageEnum>
    {
        private readonly IViewProvider _viewProvider;
        /// <summary>
        /// Created in Initialise for the given view; ShowStage navigates through it, so stages can
        /// only be shown after Initialise has run.
        /// </summary>
        private SingleWindowNavigationService _localNavService;
        protected readonly IViewModelLocator ViewModelLocator;
        private readonly IAppServiceAE _appServiceAe;
        private readonly IDialogService _dialogService;
        protected Common.UI.Workflow.WorkflowModel.Workflow Workflow;
        /// <summary>
        /// Lets saved wizard state be restored only on the first Initialise; later calls start from
        /// the first step.
        /// </summary>
        private bool _firstRun;

        /// <summary>
        /// Workflow is taken from PredefinedWorkflows by type, and the other services are resolved
        /// from the locator.
        /// </summary>
        public WorkflowViewModelBase(INavigationService ns, IViewModelLocator viewModelLocator,
            WorkflowEnum workflowType) :
            base(ns)
        {
            Workflow = PredefinedWorkflows.Instance[workflowType];
            ViewModelLocator = viewModelLocator;
            _viewProvider = viewModelLocator.Resolve<IViewProvider>();
            _appServiceAe = viewModelLocator.Resolve<IAppServiceAE>();
            _dialogService = viewModelLocator.Resolve<IDialogService>();
            _firstRun = true;
        }

        /// <summary>
        /// Empty hook, called near the end of every Initialise after the current step is chosen and
        /// before the base initialisation.
        /// </summary>
        protected virtual void PreProcessWorkflow(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
        }

        public override void Initialise(IView view)
        {
            // A new navigation service is made on each call, so stage views always go into the
            // view passed most recently.
            _localNavService = new SingleWindowNavigationService(view,
                _viewProvider,
                ViewModelLocator);

            var state = WizardStateManager.Instance.State;
            // Saved state is only used when it records a stage and this is the first run.
            if (state.HasStage && _firstRun)
            {
                InitialiseWorkflow(state);
                // Falls back to the first step when the saved stage is not among the rebuilt
                // steps.
                CurrentStep = Steps.FirstOrDefault(e => e.Value == state.Stage.Value) ?? Steps.FirstOrDefault();

                ProcessWorkflowChanged(Workflow);
            }
            else
            {
                CurrentStep = Steps.FirstOrDefault();
            }

            PreProcessWorkflow(Workflow);

            // Cleared before base.Initialise, so a second call with the same instance ignores the
            // saved stage.
            _firstRun = false;
            base.Initialise(view);
        }

        /// <summary>
        /// Initialise the workflow with any stages that have been added via decisions other than "DefaultWorkflow"
        /// </summary>
        public void InitialiseWorkflow(WizardState state)
        {
            // With no saved stage, nothing is rebuilt and the Steps getter builds _steps lazily.
            if (state.Stage != null )
            {
                // Replaces _steps with wrappers for the stages currently in Workflow.
                _steps = GetStepsForStages(Workflow.Stages);

                // Branch stages are only added when the saved stage is missing from the base
                // workflow and at least one decision was recorded.
                if (!_steps.Any(step => step.Value == state.Stage.Value) && state.Decisions.Any())
                {
                    string decisionType = state.Decisions.LastOrDefault().ToString();
                    var decisionWorkflow = PredefinedWorkflows.Instance[decisionType];
                    // Wraps the stages of the last decision's workflow only to test whether the
                    // saved stage is one of them.
                    if (decisionWorkflow.Stages.Select(s => new StepWrapper<StageEnum>(new EnumInfo<StageEnum>(s.StageType, s.Title), this)).Any(step => step.Value == state.Stage.Value))
                    {
                        // Every recorded decision is replayed in order, not only the last one.
                        // Example: base stages A,B, decisions [X,Y] where X has C and Y has D,E;
                        // both lists become A,B,C,D,E.
                        for (var i = 0; i < state.Decisions.Count; i++)
                        {
                            var decision = state.Decisions[i];
                            var workflow = PredefinedWorkflows.Instance[decision.ToString()];

                            // Branch stages go at the end of the list here, unlike InsertSteps
                            // which puts them right after the decision step.
                            var lastPosition = Workflow.Stages.Count;
                            foreach (var stage in workflow.Stages)
                            {
                                Workflow.Stages.Insert(lastPosition, stage);
                                lastPosition++;
                            }

                            ObservableCollection<StepWrapper<StageEnum>> actualwrappedSteps =
                                new ObservableCollection<StepWrapper<StageEnum>>(workflow.Stages.Select(s => new StepWrapper<StageEnum>(new EnumInfo<StageEnum>(s.StageType, s.Title), this)));
                            lastPosition = _steps.Count;
                            foreach (var step in actualwrappedSteps)
                            {
                                _steps.Insert(lastPosition, step);
                                lastPosition++;
                            }
                        }
                    }
                }
            }
        }

       
        /// <summary>
        /// Detaches from the shown stage and saves wizard state before the base handles the close.
        /// </summary>
        public override void OnClosed()
        {
            var stage = CurrentStage;
            if (stage != null)
            {
                stage.PropertyChanged -= NextStageOnPropertyChanged;
            }
            WizardStateManager.Instance.SaveWizardState();
            base.OnClosed();
        }

        public override ObservableCollection<StepWrapper<StageEnum>> Steps
        {
            get
            {
                // Built once from Workflow.Stages on first read; later changes to Workflow.Stages
                // are not seen here unless _steps is rebuilt or edited too.
                return _steps ?? (_steps = GetStepsForStages(Workflow.Stages));
            }
            protected set
            {
                base.Steps = value;
            }
        }

        protected StepWrapper<StageEnum> GetStepForStage(Stage stage)
        {
            // Returns null when no step has the stage's StageType.
            return Steps.FirstOrDefault(s => s.Value == stage.StageType);
        }

        protected ObservableCollection<StepWrapper<StageEnum>> GetStepsForStages(IEnumerable<Stage> stages)
        {
            // Each stage becomes a StepWrapper carrying its StageType and Title, with this view
            // model as owner.
            return new ObservableCollection<StepWrapper<StageEnum>>(
                        stages.Select(s => new StepWrapper<StageEnum>(new EnumInfo<StageEnum>(s.StageType, s.Title), this)));
        }

        protected override bool CanMoveBack
        {
            get
            {
                // The first step can always move back, because GotoPreviousStep turns that move
                // into leaving the workflow.
                if (IsCurrentStepFirstStep())
                    return true;
                return base.CanMoveBack;
            }
        }

        public override bool CanMoveNext
        {
            // Next needs a current stage with all work done, a step after this one, and a child
            // view model that also allows it; a missing child view model disables Next.
            get { return CurrentStage != null && CurrentStage.AllDone && !IsCurrentStepLastStep() && (CurrentStageViewModel != null && CurrentStageViewModel.CanMoveNext); }
        }

        public override bool ShowNext
        {
            get
            {
                // When a stage view model is shown, it decides whether Next is visible; otherwise
                // the base value is used.
                if (CurrentStageViewModel != null)
                    return CurrentStageViewModel.CanShowNext;
                return base.ShowNext;
            }
        }

        public override bool ShowBack
        {
            get
            {
                if (CurrentStageViewModel != null)
                    return CurrentStageViewModel.CanShowPrevious;
                return base.ShowNext;
            }
        }

        public bool ShowClose
        {
            get
            {
                if (CurrentStageViewModel != null)
                    return CurrentStageViewModel.CanShowClose;
                return base.ShowNext;
            }
        }

        public bool ShowFinish
        {
            get
            {
                // With no stage view model, Finish is shown exactly when the base would hide Next.
                if (CurrentStageViewModel != null)
                    return CurrentStageViewModel.CanShowFinish;
                return !base.ShowNext;
            }
        }

        public override void GotoPreviousStep()
        {
            // From the first step the workflow is left by sending BackedOutOfWorkflow instead of
            // moving.
            if (IsCurrentStepFirstStep())
            {
                //go back to Auto Enrolment Common Payroll Dashboard screen
                MessengerInstance.Send(new WorkflowMessage(WorkflowMessageEnum.BackedOutOfWorkflow));
            }
            else
            {
                // The base move runs first, so CurrentStep is already the earlier step when it is
                // checked for a decision stage below.
                base.GotoPreviousStep();
                var state = WizardStateManager.Instance.State;
                var decisionStep = GetStageForStep(base.CurrentStep) as WorkflowDecisionStage;
                if (decisionStep != null)
                {
                    // For one ProgramId, or without PDX access, the SetupPDXOrContinue decision is
                    // set to its option whose workflow type name contains "WithoutPDX" before the
                    // branch stages are removed.
                    if (ProductIdentifier.Instance.ProgramId == ProgramIdentifier.Ephesoft ||
                        !ProductIdentifier.Instance.AccessToPDX)
                    {
                        if (decisionStep.StageType == StageEnum.SetupPDXOrContinue)
                        {
                            decisionStep.SelectedOption = decisionStep.Options.FirstOrDefault(a => a.Answer.WorkflowType.ToString().Contains("WithoutPDX"));
                        }
                    }
                    // Going back onto a decision stage removes the stages of its selected option,
                    // undoing what GoToNextStep inserted when leaving it.
                    RemoveSteps(decisionStep.SelectedOption.Answer);
                    if (state != null)
                    {
                        var decision = state.Decisions.LastOrDefault();
                        // The most recent decision is dropped from the saved list, keeping it in
                        // step with the branches still in the workflow.
                        state.Decisions.Remove(decision);
                    }
                }
            }

            WizardStateManager.Instance.SaveWizardState();
        }

        public override void GoToNextStep()
        {
            var state = WizardStateManager.Instance.State;
            var decisionStep = GetStageForStep(base.CurrentStep) as WorkflowDecisionStage;
            // Only a decision stage with a chosen option adds a branch.
            if (decisionStep != null && decisionStep.SelectedOption != null)
            {
                // Stages are inserted before the base moves on, so the step after the decision
                // stage is the first stage of the chosen branch.
                InsertSteps(CurrentStep, decisionStep.SelectedOption.Answer);

                if (state != null)
                {
                    state.Decisions.Add(decisionStep.SelectedOption.Answer.WorkflowType);
                }
            }
            base.GoToNextStep();
            if (state != null)
            {
                // The stage reached is stored so that a later Initialise can restore it.
                state.Stage = CurrentStep.Value;
            }
            WizardStateManager.Instance.SaveWizardState();
        }

        protected override void CurrentStepChanging(
            StepWrapper<StageEnum> currentStep,
            StepWrapper<StageEnum> nextStep,
            Action<bool> resultAction)
        {
            var canProceed = true;

            if (currentStep != null)
            {
                var currentStage = GetStageForStep(currentStep);

                var currentTask = currentStage.Tasks.FirstOrDefault(t => t.TaskType == TaskEnum.RestoreData);
                // Moving back from a stage whose RestoreData task can be marked done is blocked
                // while the app service reports that a rollback is needed; an info dialog explains
                // why.
                if (Direction == DirectionEnum.Back && currentTask != null && currentTask.CanBeMarkedAsDone && _appServiceAe.RollbackOperations.IsRollbackNeeded().Data)
                {
                    canProceed = false;
                    _dialogService.ShowMessage(VisualTreeHelpers.GetParentView(View), new MessageArgs(MessageTypeEnum.Info, ResourceHelper.GetString("UnusableBackupTitle"), ResourceHelper.GetString("UnusableBackupMessage"), MessageBoxButton.OK));
                }
                
                //unsubscribe from property change events on current stage
                if (currentStage != null)
                {
                    // Detached even when the move is then blocked.
                    currentStage.PropertyChanged -= NextStageOnPropertyChanged;
                }
            }
            if (canProceed)
            {
                if (nextStep != null)
                {
                    var nextStage = GetStageForStep(nextStep);
                    //subscribe to property change events on new stage
                    if (nextStage != null)
                    {
                        // Listening to the next stage lets CanMoveNext refresh when its AllDone
                        // changes.
                        nextStage.PropertyChanged += NextStageOnPropertyChanged;
                    }
                }

                base.CurrentStepChanging(currentStep, nextStep, resultAction);
            }
            else
            {
                // When blocked, resultAction gets true and the base change logic is not called.
                resultAction(true);
            }
        }

        public override void CurrentStepChanged()
        {
            base.CurrentStepChanged();
            // CurrentStage is computed from CurrentStep, so it is raised by hand after each step
            // change.
            RaisePropertyChanged(() => CurrentStage);
        }

        private void NextStageOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // CanMoveNext reads CurrentStage.AllDone, so only that property needs to trigger a
            // refresh.
            if (propertyChangedEventArgs.PropertyName == "AllDone")
            {
                RaisePropertyChanged(() => CanMoveNext);
            }
        }

        protected override void ProcessStep()
        {
            var stage = CurrentStage;
            if (stage != null)
            {
                // Nothing is shown when the current step has no matching stage.
                ShowStage(stage);
            }
        }

        /// <summary>
        /// Null when CurrentStep is null or no stage in Workflow has its value.
        /// </summary>
        public Stage CurrentStage => GetStageForStep(CurrentStep);

        private Stage GetStageForStep(StepWrapper step)
        {
            Stage available = null; ;
            if (step != null)
            {
                // Compares the stage's StageType as an int with the step's ValueAsInt, so this
                // works with the non-generic StepWrapper.
                available = Workflow.Stages.FirstOrDefault(s => (int)s.StageType == step.ValueAsInt);
            }
            return available;
        }

        private void ShowStage(Stage stage)
        {
            try
            {
                // Cleared first, which detaches from the old stage view model and refreshes the
                // navigation properties while the new view loads.
                CurrentStageViewModel = null;
                // If no type is resolved, a stage with tasks gets the generic task list, and one
                // without tasks gets the not-yet-implemented view with the stage title.
                var vmType = StageViewModelTypeResolver.Resolve(stage);

                if (vmType == null && stage.Tasks != null && stage.Tasks.Any())
                {
                    //use the generic stage view model for stages with tasks
                    vmType = typeof(StageTaskListViewModel);
                }

                if (vmType != null)
                {
                    var stageViewModelArgs = new StageViewModelArgs { ParentViewModel = this, Stage = stage };

                    this.ShowViewModelEx(vmType,
                        stageViewModelArgs,
                        _localNavService, true);
                }
                else
                {
                    vmType = typeof(NotYetImplementedViewModel);
                    this.ShowViewModelEx(
                        vmType,
                        new NyiArgs { StageDescription = stage.Title },
                        _localNavService, true);
                }
                
                // The view model is read back from the locator after navigation; if it is not a
                // StageViewModelBase, this stays null and the navigation flags fall back to the
                // base values.
                CurrentStageViewModel = ViewModelLocator.Resolve(vmType) as StageViewModelBase;
            }
#pragma warning disable RCS1075 // Avoid empty catch clause that catches System.Exception.
            catch (Exception ex)
#pragma warning restore RCS1075 // Avoid empty catch clause that catches System.Exception.
            {
                // Only an exception whose inner exception itself wraps exactly an
                // InvalidOperationException (not a subclass) is turned into the
                // not-yet-implemented view with that message; all others are rethrown.
                if (ex.InnerException != null
                        && ex.InnerException.InnerException != null
                        && ex.InnerException.InnerException.GetType() == typeof(System.InvalidOperationException))
                {
                  // In this path CurrentStageViewModel stays null, because it was cleared at the
                  // start of the try block.
                  this.ShowViewModelEx(
                        typeof(NotYetImplementedViewModel),
                        new NyiArgs
                           {
                               ErrorInfo = ex.InnerException.InnerException.Message,
                               StageDescription = stage == null ? "Null stage" : stage.Title
                           },
                          _localNavService, true);
                }
                else
                {
                    throw;
                }
            }
        }

        private StageViewModelBase _currentStageViewModel;

        public StageViewModelBase CurrentStageViewModel
        {
            get { return _currentStageViewModel; }
            set
            {
                // The old view model is detached before the field changes, so it cannot keep
                // raising navigation updates here.
                if (CurrentStageViewModel != null)
                    CurrentStageViewModel.PropertyChanged -= CurrentStageViewModelOnPropertyChanged;

                // Set returns true only when the value really changes; only then is the new view
                // model attached and the navigation properties raised.
                if (Set(() => CurrentStageViewModel, ref _currentStageViewModel, value))
                {
                    if (value != null)
                        value.PropertyChanged += CurrentStageViewModelOnPropertyChanged;
                    RaiseNavEvents();

                }

            }
        }
        /// <summary>
        /// Raises every navigation property at once, since each one depends on the current stage
        /// view model.
        /// </summary>
        private void RaiseNavEvents()
        {
            RaisePropertyChanged(() => CanMoveNext);
            RaisePropertyChanged(() => CanMoveBack);
            RaisePropertyChanged(() => ShowBack);
            RaisePropertyChanged(() => ShowNext);
            RaisePropertyChanged(() => ShowClose);
            RaisePropertyChanged(() => ShowFinish);
        }

        private void CurrentStageViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case "CanMoveNext":
                case "CanMovePrevious":
                case "CanShowNext":
                case "CanShowPrevious":
                case "CanShowClose":
                case "CanShowFinish":
                    // Any of these stage flags refreshes all navigation properties of this class.
                    RaiseNavEvents();
                    break;
            }
        }


        /// <summary>
        /// extend step wizard with supplied addition steps
        /// </summary>
        protected ObservableCollection<StepWrapper<StageEnum>> ExtendSteps(WorkflowEnum workflowId)
        {
            // Looks up the workflow by id and appends its stages as steps.
            var additionalStages = PredefinedWorkflows.Instance[workflowId];
            return ExtendSteps(additionalStages);
        }

        /// <summary>
        /// extend step wizard with supplied addition steps
        /// </summary>
        protected ObservableCollection<StepWrapper<StageEnum>> ExtendSteps(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
            // Steps are appended at the end of _steps, which must already be built.
            // Workflow.Stages is left unchanged here.
            ObservableCollection<StepWrapper<StageEnum>> wrappedSteps = GetStepsForStages(workflow.Stages);
            foreach (StepWrapper<StageEnum> t in wrappedSteps)
            {
                _steps.Add(t);
            }

            ProcessWorkflowChanged(workflow);
            return wrappedSteps;
        }

        protected ObservableCollection<StepWrapper<StageEnum>> InsertSteps(StepWrapper<StageEnum> fromStep,Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
            // The same index is used in Workflow.Stages and _steps, which relies on both lists
            // being in the same order. Example: steps A,B,C, fromStep B gives position 2, and
            // branch X,Y gives A,B,X,Y,C. If fromStep is not found, IndexOf returns -1 and the
            // branch goes at the front.
            var position = _steps.IndexOf(fromStep) + 1;
            foreach (var workflowStage in workflow.Stages)
            {
                Workflow.Stages.Insert(position, workflowStage);
                position++;
            }

            ObservableCollection<StepWrapper<StageEnum>> wrappedSteps = GetStepsForStages(workflow.Stages);
            // Recomputed because position was advanced by the stage loop above.
            position = _steps.IndexOf(fromStep) + 1;
            foreach (StepWrapper<StageEnum> step in wrappedSteps)
            {
                _steps.Insert(position, step);
                position++;
            }

            ProcessWorkflowChanged(workflow);
            return wrappedSteps;
        }

        protected void RemoveSteps(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
            foreach (var stage in workflow.Stages)
            {
                // Each branch stage is removed from the workflow, along with the first step that
                // has its StageType.
                Workflow.Stages.Remove(stage);
                var step = Steps.FirstOrDefault(s => s.Value == stage.StageType);
                if (step != null)
                    _steps.Remove(step);
            }

            ProcessWorkflowChanged(workflow);
        }

        protected void RemoveSteps(IEnumerable<StepWrapper<StageEnum>> stepsToRemove)
        {
            foreach (var step in stepsToRemove)
            {
                _steps.Remove(step);
            }
            // Only the WorkflowChanged hook runs here; AvailableSteps and Breadcrumbs are not
            // raised, and Workflow.Stages is left unchanged.
            WorkflowChanged(Workflow);
        }

        private void ProcessWorkflowChanged(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
            // The subclass hook runs before the bound step lists are refreshed.
            WorkflowChanged(workflow);
            RaisePropertyChanged(() => AvailableSteps);
            RaisePropertyChanged(() => Breadcrumbs);
        }

        /// <summary>
        /// Empty hook, given the added or removed workflow (or the whole Workflow when steps are
        /// removed directly) after the step list changes.
        /// </summary>
        protected virtual void WorkflowChanged(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
        }

        public IEnumerable<StepWrapper<StageEnum>> Breadcrumbs
        {
            get
            {
                // Reads ShowBreadcrumb from each step's stage, so every available step must have a
                // matching stage in Workflow.
                return AvailableSteps.Where(s => GetStageForStep(s).ShowBreadcrumb);
            }
        }

        protected void SetTaskAvailability(
            Common.UI.Workflow.WorkflowModel.Workflow workflow,
            TaskEnum taskType,
            bool isAvailable)
        {
            // Only the first stage holding a task of this type is changed.
            var stage = workflow.Stages.FirstOrDefault(s => s.Tasks.Select(t => t.TaskType).Contains(taskType));
            if (stage != null)
            {
                var task = stage.Tasks.FirstOrDefault(t => t.TaskType == taskType);
                if (task != null)
                    task.IsAvailable = isAvailable;

                var raiseAvailableSteps = false;
                var step = GetStepForStage(stage);

                // A step is available exactly when at least one task in its stage is available;
                // the step and stage are only updated, and the lists only raised, when this
                // changes.
                var anyAvailable = stage.Tasks.Any(t => t.IsAvailable);
                if (step != null && step.IsAvailable != anyAvailable)
                {
                    step.IsAvailable = anyAvailable;
                    stage.IsAvailable = anyAvailable;
                    raiseAvailableSteps = true;

                    RaisePropertyChanged(() => AvailableSteps);
                    RaisePropertyChanged(() => Breadcrumbs);
                }

                // If the current step just became unavailable, the wizard moves to the available
                // step at the current step's index in Steps. Example: Steps A,B,C with B current
                // at index 1; when B becomes unavailable, AvailableSteps is A,C and CurrentStep
                // becomes C. If C at index 2 became unavailable instead, 2 items are not more than
                // 2, so CurrentStep stays.
                if (raiseAvailableSteps && !AvailableSteps.Contains(CurrentStep))
                {
                    var i = Steps.IndexOf(CurrentStep);
                    if (AvailableSteps.Count() > i)
                        CurrentStep = AvailableSteps.ElementAt(i);
                }
            }
        }

        public bool HasMadeCriticalChanges()
        {
            // Once critical info is marked saved the answer is always true; before that, any saved
            // OrganiseData task in the workflow counts.
            if (!WizardStateManager.Instance.State.CriticalInfoSaved)
            {
                return Workflow.Stages.Any(s => s.Tasks.Any(t => t.TaskType == TaskEnum.OrganiseData && t.IsSaved));
            }

            return true;
        }
    }
}
