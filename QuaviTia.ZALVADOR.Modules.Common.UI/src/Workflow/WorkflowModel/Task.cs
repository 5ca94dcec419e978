/*
 * Observable model of one workflow task: its text, numbering, availability and the state that
 * decides whether it can be started and marked done. Do It Now runs either a view model or a
 * DoItNowAction delegate that subclasses set; the view model is resolved lazily from the task type
 * through a static provider. IsSaved and IsDone write their new value into the matching
 * wizard-state entry and persist it. They skip this while IsInitialising is true, which lets saved
 * state be applied without being written back. Changes to IsSaved, MustBeSavedToAllowDone,
 * IsEnabled and ViewModelType also announce the derived properties that depend on them.
 */
namespace Common.UI.Workflow.WorkflowModel
{
    using System;
    using System.Linq;
    using System.Windows.Input;
    using Common.UI.Helpers;
    using Common.UI.Workflow.Persistence;
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Command;
    using Resources;
    using UK.Payroll.Common.Theme;

    public class Task : ObservableObject
    {
        #region Fields

        private string _title;

        private TaskEnum _taskType;

        private string _description;

        private string _helpId;

        private Action<Task> _doItNowAction;

        private bool _isDone;

        private bool _isEnabled;

        private int _number;

        private RelayCommand _doItNowCommand;

        private RelayCommand _doItNowHelpCommand;

        private Type _viewModelType;

        private string _doItNowButtonText;

        private bool _isSaved;

        private bool _isInitialising;

        private bool _mustBeSavedToAllowDone = true;

        /// <summary>
        /// Protected so subclasses can read the stored value behind the virtual IsAvailable.
        /// </summary>
        protected bool _isAvailable = true;

        private bool _canReEnterOnceSaved = true;
        #endregion

        #region Constructor
        public Task()
        {
            _doItNowButtonText = ResourceHelper.GetString("DoItNowButtonDefaultText");
        }
        #endregion

        #region Properties

        /// <summary>
        /// Shared by all tasks; when unset, ViewModelType stays null unless assigned directly.
        /// </summary>
        public static ITaskViewModelTypeProvider TaskViewModelTypeProvider { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// Assigns the field directly, so LoadStringResources is not called as it is by the
        /// TaskType setter.
        /// </summary>
        public Task(TaskEnum taskType)
        {
            _taskType = taskType;
        }

        public TaskEnum TaskType
        {
            get => _taskType;
            set
            {
                if (Set(() => TaskType, ref _taskType, value))
                {
                    this.LoadStringResources();
                }
            }
        }

        public int Number
        {
            get => _number;
            set => Set(() => Number, ref _number, value);
        }

        public string Title
        {
            get => _title;
            set => Set(() => Title, ref _title, value);
        }

        public virtual string Description
        {
            get => _description;
            set => Set(() => Description, ref _description, value);
        }

        public string HelpId
        {
            get => _helpId;
            set => Set(() => HelpId, ref _helpId, value);
        }

        public Action<Task> DoItNowAction
        {
            get => _doItNowAction;
            set => Set(() => DoItNowAction, ref _doItNowAction, value);
        }

        public ICommand DoItNowCommand
        {
            get
            {
                return _doItNowCommand ?? (_doItNowCommand = new RelayCommand(() =>
                {
                    // The command is created once and cached, but the action is read at each
                    // execution, so a later DoItNowAction change is picked up.
                    DoItNowAction.Invoke(this);
                }));
            }
        }

        public ICommand DoItNowHelpCommand
        {
            get
            {
                return _doItNowHelpCommand ?? (_doItNowHelpCommand = new RelayCommand(() =>
                {
                    // Nothing happens when no help id is set.
                    if (!string.IsNullOrEmpty(HelpId))
                    {
                        AEWebRedirectHelper.NavigateTo(HelpId);
                    }
                }));
            }
        }

        public virtual bool IsAvailable
        {
            get => _isAvailable;
            // TaskCollection renumbers its tasks when this property reports a change.
            set => Set(() => IsAvailable, ref _isAvailable, value);
        }

        public bool IsSaved
        {
            get => _isSaved;

            set
            {
                // Only a change from false to true gets through, so once saved a task stays saved.
                // The matching wizard-state entry is found by TaskType; if there is none, the
                // state is saved unchanged.
                if (!_isSaved && Set(() => IsSaved, ref _isSaved, value))
                {
                    if (!IsInitialising && WizardStateManager.Instance.State.HasTasks)
                    {
                        var state = WizardStateManager.Instance.State.Tasks.FirstOrDefault(t => t.Task == TaskType);
                        if (state != null)
                        {
                            state.HasSaved = value;
                        }

                        WizardStateManager.Instance.SaveWizardState();
                    }

                    RaisePropertyChanged(() => CanBeMarkedAsDone);

                    RaisePropertyChanged(() => IsDoneTooltip);
                }
            }
        }

        public bool CanReEnterOnceSaved
        {
            get => _canReEnterOnceSaved;
            set => Set(() => CanReEnterOnceSaved, ref _canReEnterOnceSaved, value);
        }

        public string IsDoneTooltip => CanBeMarkedAsDone ? null : ResourceHelper.GetString("MustCompleteBeforeDoneTooltip");

        /// <summary>
        /// Defaults to true; subclasses that need no save clear it in their constructor.
        /// </summary>
        public bool MustBeSavedToAllowDone
        {
            get => _mustBeSavedToAllowDone;
            set
            {
                if (Set(() => MustBeSavedToAllowDone, ref _mustBeSavedToAllowDone, value))
                {
                    RaisePropertyChanged(() => CanBeMarkedAsDone);

                    RaisePropertyChanged(() => IsDoneTooltip);
                }
            }
        }

        /// <summary>
        /// Example: with MustBeSavedToAllowDone true and IsSaved false the result is false, and
        /// IsDoneTooltip then shows the must-complete text. Flipping either flag gives true and a
        /// null tooltip.
        /// </summary>
        public bool CanBeMarkedAsDone => !MustBeSavedToAllowDone || IsSaved;

        public bool IsDone
        {
            get => _isDone; 
            set
            {
                // Unlike IsSaved, the wizard state is written on every assignment, even for an
                // unchanged value, and false is accepted.
                Set(() => IsDone, ref _isDone, value);

                if (!IsInitialising && WizardStateManager.Instance.State != null)
                {
                    if (WizardStateManager.Instance.State.HasTasks)
                    {
                        var state = WizardStateManager.Instance.State.Tasks.FirstOrDefault(t => t.Task == TaskType);
                        if (state != null)
                        {
                            state.HasCompleted = value;
                        }
                    }

                    WizardStateManager.Instance.SaveWizardState();
                }
            }
        }

        public virtual bool IsTestable => ViewModelType != null;
        
        /// <summary>
        /// Reading ViewModelType here can trigger the provider lookup.
        /// </summary>
        public virtual bool CanDoItNow => (ViewModelType != null || DoItNowAction != null) && IsEnabled;

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if (Set(() => IsEnabled, ref _isEnabled, value))
                {
                    // CanDoItNow is computed, so this notification is what tells bindings it may
                    // have changed.
                    RaisePropertyChanged(() => CanDoItNow);
                }
            }
        }

        public Type ViewModelType
        {
            get
            {
                // The lookup is retried on each read until it yields a type; NoTask never asks the
                // provider.
                if (_viewModelType == null && TaskType != TaskEnum.NoTask)
                {
                    if (TaskViewModelTypeProvider != null)
                    {
                        _viewModelType = TaskViewModelTypeProvider.GetTaskViewModelType(TaskType);
                    }
                }

                return _viewModelType;
            }

            set
            {
                if (Set(() => ViewModelType, ref _viewModelType, value))
                {
                    RaisePropertyChanged(() => CanDoItNow);
                }
            }
        }

        public string DoItNowButtonText
        {
            get => _doItNowButtonText;
            set => Set(() => DoItNowButtonText, ref _doItNowButtonText, value);
        }

        public bool IsInitialising
        {
            get => _isInitialising;
            set => Set(() => IsInitialising, ref _isInitialising, value);
        }

        #endregion
    }
}
