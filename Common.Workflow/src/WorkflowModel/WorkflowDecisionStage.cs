/*
 * A stage that offers mutually exclusive workflow choices and persists the chosen one. Options is
 * a monitored collection whose item property changes arrive in OptionsOnPropertyChangedEvent. When
 * an option becomes selected, it becomes SelectedOption and the choice is saved to
 * WizardStateManager under StageType. SelectedOption deselects every other option while the
 * handler is unhooked, so those deselections do not feed back. LoadChoice restores the saved
 * workflow type and brings each option's IsSelected into line.
 */
using System;
using System.Linq;
using Common.Workflow.Persistence;
using GalaSoft.MvvmLight;
using Common.UI.Helpers;

namespace Common.Workflow.WorkflowModel
{
    public class WorkflowDecisionStage : Stage
    {
        private ObjectCollectionMonitor<WorkflowDecisionOption> _options;
        private WorkflowDecisionOption _selectedOption;

        public ObjectCollectionMonitor<WorkflowDecisionOption> Options
        {
            get
            {
                // Created and hooked on first read, so the handler is in place before any option
                // can raise changes.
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
                var option = itemPropertyChangedEventArgs.Item as WorkflowDecisionOption;
                // Deselection is ignored; only an option becoming selected changes SelectedOption
                // and saves the choice.
                if (option != null && option.IsSelected)
                {
                    SelectedOption = option;
                    SaveChoice();
                }
            }
        }

        public WorkflowDecisionOption SelectedOption
        {
            get { return _selectedOption; }
            set
            {
                if (Set(() => SelectedOption, ref _selectedOption, value))
                {
                    // Unhooking stops the deselections below from being handled. The new option's
                    // own IsSelected is not touched here.
                    UnhookPropertyChanged();
                    foreach (var option in Options.Where(o => o != value))
                    {
                        option.IsSelected = false;
                    }
                    HookPropertyChanged();
                }
            }
        }

        public void LoadSelection(Enum workflowType, bool refreshCollection = false)
        {
            // Matches options by Answer.WorkflowType; a null type or no match clears the
            // selection. This does not mark the option selected, and refreshCollection then
            // replaces it with the saved choice.
            SelectedOption = workflowType == null ? null : Options.FirstOrDefault(o => o.Answer.WorkflowType.Equals(workflowType));
            if (refreshCollection)
            {
                LoadChoice();
            }
        }

        private void SaveChoice()
        {
            // Runs only after an option became selected, so SelectedOption is set. The choice is
            // keyed by this stage's StageType.
            WizardStateManager.Instance.State.SaveChoice(StageType, SelectedOption.Answer.WorkflowType);
        }

        public void LoadChoice()
        {
            var choice = WizardStateManager.Instance.State.LoadChoice(StageType);
            SelectedOption = Options.FirstOrDefault(o => o.Answer.WorkflowType.Equals(choice));
            foreach (var option in Options)
            {
                // The SelectedOption setter only clears the others, so this loop also marks the
                // chosen option. That change reaches the handler, which saves the loaded choice
                // again.
                option.IsSelected = (option == SelectedOption);
            }
        }
    }
}
