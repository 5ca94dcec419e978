/*
 * Collects a staging date, checks it against a fixed minimum, saves it through the app service,
 * and then asks that service for the highest-priority workflow. Initialise loads any stored date.
 * CommitStagingDateCommand runs MoveForwards, which goes through these steps in order: validate,
 * save, calculate the workflow, persist it into the shared WizardStateManager singleton, and
 * finally hand the workflow to the callback received in Initialise<A> before requesting close.
 * Each step stops the chain on failure, and MoveForwards shows an error message for the save and
 * workflow-lookup failures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

using AE.HillValley.Helpers;
using Autoenrolment.AppServices.Interfaces;
using Common.UI.Helpers;
using Common.UI.ViewModel;
using Common.UI.Workflow;
using Common.UI.Workflow.Persistence;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using UK.Payroll.Common.Theme;

namespace AE.HillValley.ViewModels
{
	public class HelloViewModel : ViewModelBase
	{
        public HelloViewModel()
        {}
        /// <summary>
        /// The IoC container uses this constructor. With the parameterless one both services stay
        /// null, so LoadStagingDate's exception is swallowed and CalculateWorkflowType skips the
        /// service call.
        /// </summary>
        [PreferredConstructor]
        public HelloViewModel(IAppServiceAE appServiceAe, IDialogService ds)
        {
            _ae = appServiceAe;
            _ds  = ds;
        }

        #region Initialise
        public override void Initialise(IView view)
        {
            base.Initialise(view);
            // Pre-fills StagingDate from the server so the user edits the stored value rather than
            // starting blank.
            LoadStagingDate();
            EnableValidation(false);
        }

        #endregion

        /// <summary>
        /// Lower bound used by StagingDateIsValid and formatted into the invalid-date message, so
        /// changing it changes both the rule and the text.
        /// </summary>
        public DateTime MinDate
        {
            get { return new DateTime(2012, 07, 01); }
        }

        #region Start/Commit Date

        [MethodValidation]
        public DateTime? StagingDate
        {
            get { return _stagingDate; }

            set 
            { 
                // Set stores the value and raises change notification for StagingDate, which the
                // validation lookup in IsPropertyValid keys on.
                Set(()=>StagingDate, ref _stagingDate, value); 
            }
        }

        #endregion

        #region View Model Management
        /// <summary>
        /// The args are expected to be the completion callback. Any other type makes the as-cast
        /// yield null, and MoveForwards then skips the callback but still closes.
        /// </summary>
        public override void Initialise<A>(IView view, A args)
        {
            base.Initialise(view, args);

            DisableValidation(true);

            _resultAction = args as Action<Common.UI.Workflow.WorkflowModel.WorkflowEnum>;
        }

        #endregion

        #region Validation Management

        /// <summary>
        /// Property names are compared in lower case, so "StagingDate" and "stagingdate" both
        /// match. Unknown properties and valid dates return an empty string, meaning no error. A
        /// null or too-early date returns the resource format filled with MinDate.
        /// </summary>
        public override string IsPropertyValid(string propertyName)
        {
            string message = string.Empty;
            switch (propertyName.ToLower())
            {
                case "stagingdate":
                    if(!StagingDateIsValid)
                        message = string.Format(ResourceHelper.GetString("InvalidStagingDateFormat"), MinDate);
                    break;
            }
            return message;
        }

        public override bool IsValid
        {
            get
            {
                return true;
            }
            set
            {
                base.IsValid = value;
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Created once on first access. The help redirect id is read from resources at that moment
        /// and captured by the lambda, so later resource changes are not seen.
        /// </summary>
        public ICommand FindStagingDateCommand
        {
            get
            {
                if (_findStagingDateCommand == null)
                {
                    string id = ResourceHelper.GetString("Help.Tpr.RedirectId");
                    _findStagingDateCommand = new RelayCommand(() => WebNavHelper.NavigateTo(id));
                }
                return _findStagingDateCommand;
            }
        }

        public RelayCommand CommitStagingDateCommand
        {
            get
            {
                // Lazily creates the command once; executing it runs the whole MoveForwards chain.
                return _commitStagingDateCommand ?? (_commitStagingDateCommand = new RelayCommand(MoveForwards));
            }
        }

        #endregion

        #region Help
        /// <summary>
        /// Read from resources on the first get only. A value assigned through the setter replaces
        /// it and stops the lookup.
        /// </summary>
        public int HelpId
        {
            get
            {
                if (!_helpId.HasValue)
                {
                    _helpId = ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Startup.Hello");
                }
                return _helpId.Value;
            }
            set
            {
                Set("HelpId", ref _helpId, value);
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Null counts as invalid. A date equal to MinDate passes because the comparison is
        /// inclusive, while one day earlier fails.
        /// </summary>
        private bool StagingDateIsValid
        {
            get 
            {
                DateTime? stagingDate = StagingDate;
                DateTime minDateTime = MinDate;

                if (!stagingDate.HasValue)
                    return false;

                return ((stagingDate.Value >= minDateTime));
            }
        }
        /// <summary>
        /// Only StagingDateInFuture gets a resource-backed pretext; every other workflow value,
        /// including None, gets the fixed fallback text.
        /// </summary>
        private void SetPretext(Common.UI.Workflow.WorkflowModel.WorkflowEnum wft)
        {
            switch (wft)
            {
                case Common.UI.Workflow.WorkflowModel.WorkflowEnum.StagingDateInFuture:
                    WorkflowPretext = ResourceHelper.GetString("FutureWorkflowPretext");
                    break;
                default:
                    WorkflowPretext = "[TODO]";
                    break;
            }
        }

        /// <summary>
        /// If the service call throws, the exception is discarded and StagingDate keeps its
        /// previous value, which is null on a fresh instance.
        /// </summary>
        private void LoadStagingDate()
        {
            try
            {
                StagingDate = _ae.SettingsOperations.GetTPRStagingDate().Data;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns false after showing an error dialog when the service reports failure. The
        /// error-list paragraph is included only when at least one Error-type result has text;
        /// otherwise that part of the message is empty.
        /// </summary>
        private bool SaveStagingDate()
        {
            var result = _ae.SettingsOperations.SetHillValleyPostStagingDate(SDK.API.Interfaces.CommandOperation.Execute, StagingDate);

            if (!result.Validation.Succeeded)
            {
                string validationErrors = GetValidationErrors(result.Validation);
                string validationErrorMessage =
                    !string.IsNullOrEmpty(validationErrors)
                        ? string.Format("The following errors were reported:\n\n{0}", validationErrors)
                        : string.Empty;

                _ds.ShowMessage(this.GetParentView(),
                                new MessageArgs(MessageTypeEnum.Error, "Error saving duty start date",
                                    string.Format(
                                        "[TBC] There was a problem saving the duty start date.\n\n{0}\n\n\nPlease contact technical support.",
                                        validationErrorMessage),
                                    MessageBoxButton.OK));
                return false;
            }
            return true;
        }
        #endregion

        #region Workflow Management
        /// <summary>
        /// Resets WorkflowType to None before querying, so a failed query leaves None and
        /// MoveForwards reports it. When _ae is null the previous WorkflowType is kept. The pretext
        /// is refreshed in both cases.
        /// </summary>
        public Common.UI.Workflow.WorkflowModel.WorkflowEnum CalculateWorkflowType()
        {
            if (_ae != null)
            {
                WorkflowType = Common.UI.Workflow.WorkflowModel.WorkflowEnum.None;

                var result = _ae.HillValleyWorkflowOperations.GetHighestPriorityWorkflow();
                
                if (result.Validation.Succeeded)
                {
                    WorkflowType = WorkflowTypeMapper.MapAppServiceWorkflowEnum(result.Data);
                }
            }

            SetPretext(WorkflowType);
            return WorkflowType;
        }

        /// <summary>
        /// Does nothing for None. Otherwise it clears previous choices, writes the workflow into
        /// the shared state, ensures a task list exists and saves the state.
        /// </summary>
        private void PersistWizardState()
        {
            if (WorkflowType != Common.UI.Workflow.WorkflowModel.WorkflowEnum.None)
            {
                WizardState ws = WizardStateManager.Instance.State;

                if(ws != null)
                {
                    ws.ClearChoices();

                    if (ws.HasWorkflow)
                    {
                        // This must run before the assignment below: switching to a different
                        // workflow discards its tasks and stage, while resuming the same workflow
                        // keeps progress.
                        if (ws.Workflow != WorkflowType)
                        {
                            if (ws.Tasks != null)
                                ws.Tasks.Clear();

                            ws.Stage = null;
                        }
                    }

                    ws.Workflow = WorkflowType;

                    // A missing or empty task list is rebuilt with one TaskState per TaskEnum
                    // value, in enum order.
                    if (!ws.HasTasks)
                    {
                        ws.Tasks = new List<TaskState>();
                        foreach (var task in Enum.GetValues(typeof(Common.UI.Workflow.WorkflowModel.TaskEnum)))
                        {
                            var taskState = new TaskState { Task = (Common.UI.Workflow.WorkflowModel.TaskEnum)task };
                            ws.Tasks.Add(taskState);
                        }
                    }

                    WizardStateManager.Instance.SaveWizardState();
                }
            }
        }

        #endregion

        /// <summary>
        /// IsBusy is cleared in the finally block, so every early return and any exception still
        /// reset it.
        /// </summary>
        private void MoveForwards()
        {
            try
            {
                IsBusy = true;

                if (!this.Validate(true))
                    return;

                if (!SaveStagingDate())
                    return;

                this.WorkflowType = CalculateWorkflowType();

                if (this.WorkflowType == Common.UI.Workflow.WorkflowModel.WorkflowEnum.None)
                {
                    var resourceKey = "UnableToDetermineWorkflowMessage";
                    var message = ResourceHelper.GetString(resourceKey);
                    _ds.ShowMessage(this.GetParentView(), new MessageArgs(MessageTypeEnum.Error, "Unable to determine workflow.", message, MessageBoxButton.OK));

                    return;
                }

                // The state is persisted before the stage check, so a workflow with no stages is
                // still saved as the current one.
                this.PersistWizardState();

                // A workflow counts as available only if its predefined definition has at least
                // one stage. In that case the callback starts it and this view asks to close;
                // otherwise an error is shown.
                if (Common.UI.Workflow.Workflows.PredefinedWorkflows.Instance[this.WorkflowType].Stages.Count > 0)
                {
                    if (_resultAction != null)
                        _resultAction(WorkflowType);

                    OnRequestClose(r => { });
                }
                else
                    if (_ds != null)
                        _ds.ShowMessage(this.GetParentView(), new MessageArgs(MessageTypeEnum.Error,
                            "Workflow not available",
                            string.Format("The workflow for {0} is not yet available.", this.WorkflowType),
                           MessageBoxButton.OK));
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Joins the descriptions of Error-type results with newlines and drops the trailing one.
        /// For example, errors "A" and "B" with a warning "C" give "A\nB". With no errors it
        /// returns an empty string.
        /// </summary>
        private string GetValidationErrors(SDK.API.Interfaces.IValidationCollection validation)
        {
            String ret = String.Empty;
            foreach (var result in validation.Where(item => item.ResultType == SDK.API.Interfaces.ValidationResultType.Error))
            {
                ret += result.Description + "\n";
            }
            if (!String.IsNullOrEmpty(ret))
            {
                ret = ret.TrimEnd('\n');
            }
            return ret;
        }
        
        public Common.UI.Workflow.WorkflowModel.WorkflowEnum WorkflowType
        {
            get { return _workflowType; }
            set { Set<Common.UI.Workflow.WorkflowModel.WorkflowEnum>(() => WorkflowType, ref _workflowType, value); }
        }
        
        public HeaderInfo HeaderInfo
        {
            get
            {
                return _headerInfo;
            }
        }
        public string WorkflowPretext
        {
            get
            {
                return _workflowPretext;
            }
            set
            {
                Set(() => WorkflowPretext, ref _workflowPretext, value);
            }
        }
        readonly HeaderInfo _headerInfo = new HeaderInfo("Hello",true);
        #region Fields
        private RelayCommand _commitStagingDateCommand;
        private DateTime? _stagingDate;
        private Common.UI.Workflow.WorkflowModel.WorkflowEnum _workflowType;
        readonly IDialogService _ds;
        readonly IAppServiceAE _ae;
        Action<Common.UI.Workflow.WorkflowModel.WorkflowEnum> _resultAction;
        private ICommand _findStagingDateCommand;

        private Nullable<int> _helpId;
        private string _workflowPretext;

        #endregion
    }
}
