/*
 * A stage that offers a choice between workflows and keeps one option selected. Setting an
 * option's IsSelected flag makes it SelectedOption, clears the other options and stores the chosen
 * workflow type in the wizard state under this stage's type. LoadChoice reads that stored value
 * back and shows it in every option's flag.
 */
namespace Common.UI.Workflow.WorkflowModel
{
    using Common.UI.Helpers;
    using Common.UI.Workflow.Persistence;
    using System.Linq;

    public class WorkflowDecisionStage : Stage
    {
        #region Properties
        private ObjectCollectionMonitor<WorkflowDecisionOption> _options;

        private WorkflowDecisionOption _selectedOption;

        /// <summary>
        /// Gets the options collection.
        /// </summary>
        public ObjectCollectionMonitor<WorkflowDecisionOption> Options
        {
            // Created on first read and hooked at once, so option changes are watched from then
            // on.
            get
            {
                if (_options == null)
                {
                    _options = new ObjectCollectionMonitor<WorkflowDecisionOption>();
                    HookPropertyChanged();
                }

                return _options;
            }
        }

        private void HookPropertyChanged()
        {
            _options.PropertyChangedEvent += OptionsOnPropertyChangedEvent;
        }

        private void UnhookPropertyChanged()
        {
            _options.PropertyChangedEvent -= OptionsOnPropertyChangedEvent;
        }

        private void OptionsOnPropertyChangedEvent(object sender, ItemPropertyChangedEventArgs itemPropertyChangedEventArgs)
        {
            if (itemPropertyChangedEventArgs.PropertyName == "IsSelected")
            {
                var task = itemPropertyChangedEventArgs.Item as WorkflowDecisionOption;

                // Deselecting an option is ignored here; only a newly selected option changes the
                // choice and is saved.
                if (task != null && task.IsSelected)
                {
                    SelectedOption = task;
                    SaveChoice();
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected option.
        /// </summary>
        public WorkflowDecisionOption SelectedOption
        {
            get => _selectedOption;
            set
            {
                if (Set(() => SelectedOption, ref _selectedOption, value))
                {
                    // Unhooked while clearing the other options, so their IsSelected changes do
                    // not run the handler again. Setting SelectedOption directly neither marks the
                    // new option selected nor saves the choice.
                    UnhookPropertyChanged();
                    foreach (var option in Options.Where(o => o != value))
                    {
                        option.IsSelected = false;
                    }
                    HookPropertyChanged();
                }
            }
        }
        #endregion

        /// <summary>
        /// Loads the selected option.
        /// </summary>
        /// <param name="workflowType">The workflow type to be selected.</param>
        /// <param name="refreshCollection">Whether to refresh the collection.</param>
        public void LoadSelection(WorkflowEnum? workflowType, bool refreshCollection = false)
        {
            // A null workflowType matches no option and leaves no selection; with
            // refreshCollection, the stored choice then replaces it.
            SelectedOption = Options.FirstOrDefault(o => o.Answer.WorkflowType == workflowType);

            if (refreshCollection)
            {
                LoadChoice();
            }
        }

        /// <summary>
        /// Saves what has been chosen in this decision.
        /// </summary>
        private void SaveChoice()
        {
            WizardStateManager.Instance.State.SaveChoice(
                StageType,
                SelectedOption.Answer.WorkflowType);
        }

        /// <summary>
        /// Loads what was previously selected in this decision and loads that selection.
        /// </summary>
        public void LoadChoice()
        {
            // When no option matches the stored value, SelectedOption becomes null and the loop
            // clears every flag.
            var workflowType = WizardStateManager.Instance.State.LoadChoice(StageType);

            SelectedOption = Options.FirstOrDefault(o => o.Answer.WorkflowType == workflowType);

            foreach (var option in Options)
            {
                // Setting the matched option's flag to true can reach the hooked handler, which
                // stores the same choice again.
                option.IsSelected = option == SelectedOption;
            }
        }
    }
}
