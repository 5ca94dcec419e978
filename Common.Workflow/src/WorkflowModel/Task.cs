/*
 * Base model of a task within a stage. It holds display text, a do-it-now action or view-model
 * type that drives the UI button, and completion flags. IsSaved and IsDone are copied into the
 * WizardStateManager state entry that matches TaskType and saved straight away, unless
 * IsInitialising is true. The setters of MustBeSavedToAllowDone, IsSaved, IsEnabled and
 * ViewModelType raise notifications for the values derived from them: CanBeMarkedAsDone,
 * IsDoneTooltip and CanDoItNow.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Common.UI.Helpers;
using Common.Workflow.Persistence;
using Common.Workflow.Resources;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace Common.Workflow.WorkflowModel
{
    public class Task : ObservableObject
    {
        private string _title;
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
        private Enum _taskType = BaseEnum.Unknown;
        private bool _mustBeSavedToAllowDone = true;
        protected bool _isAvailable = true;
        private bool _canReEnterOnceSaved = true;
        
        public Task()
        {
            // The default button text is read from the static Defaults at construction, so
            // changing Defaults later does not affect existing tasks.
            _doItNowButtonText = Defaults.DoItNowButtonDefaultText;
        }

        /// <summary>
        /// Static, so it is shared by every task. ViewModelType asks it for a type based on
        /// TaskType when none has been assigned.
        /// </summary>
        public static ITaskViewModelTypeProvider TaskViewModelTypeProvider { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// Assigns the field directly, bypassing the TaskType setter, so this constructor does not
        /// load string resources.
        /// </summary>
        public Task(Enum taskType)
        {
            _doItNowButtonText = Defaults.DoItNowButtonDefaultText;
            _taskType = taskType;
        }

        public Enum TaskType
        {
            get { return _taskType; }
            set
            {
                if (Set(() => TaskType, ref _taskType, value))
                {
                    // Resources reload only when the value actually changes.
                    this.LoadStringResources();
                }
            }
        }

        public int Number
        {
            get { return _number; }
            set
            {
                Set(() => Number, ref _number, value);
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                Set(() => Title, ref _title, value);
            }
        }

        public virtual string Description
        {
            get { return _description; }
            set
            {
                Set(() => Description, ref _description, value);
            }
        }

        public string HelpId
        {
            get
            {
                return _helpId;
            }
            set
            {
                Set(() => HelpId, ref _helpId, value);
            }
        }

        public Action<Task> DoItNowAction
        {
            get { return _doItNowAction; }
            set
            {
                Set(() => DoItNowAction, ref _doItNowAction, value);
            }
        }

        /// <summary>
        /// Process-wide texts shared by all tasks. Both stay null until assigned; a null
        /// MustCompleteBeforeDoneTooltip leaves IsDoneTooltip null even when marking done is
        /// blocked.
        /// </summary>
        public class Defaults
        {
            public static string DoItNowButtonDefaultText { get; set; }
            public static string MustCompleteBeforeDoneTooltip { get; set; }       
        }

        public ICommand DoItNowCommand
        {
            get
            {
                // Created once, on first read, with no CanExecute check. It must only run while
                // DoItNowAction is set, since invoking a null action throws
                // NullReferenceException. The action receives this task.
                return _doItNowCommand ?? (_doItNowCommand = new RelayCommand(() =>
                {
                    DoItNowAction.Invoke(this);
                }));
            }
        }


        public ICommand DoItNowHelpCommand
        {
            get
            {
                // Does nothing for a null or empty HelpId; otherwise the id is handed to
                // AEWebRedirectHelper.
                return _doItNowHelpCommand ?? (_doItNowHelpCommand = new RelayCommand(() =>
                {
                    if (!string.IsNullOrEmpty(HelpId))
                    {
                        AEWebRedirectHelper.NavigateTo(HelpId);
                    }
                }));
            }
        }

        public virtual bool IsAvailable
        {
            get { return _isAvailable; }
            set
            {
                Set(() => IsAvailable, ref _isAvailable, value);
            }
        }

        public bool IsSaved
        {
            get { return _isSaved; }
            set
            {
                // A saved task stays saved: once _isSaved is true, the setter ignores every value,
                // including false. Only the change from false to true persists state and raises
                // notifications. Persisting also needs state that has tasks, unlike IsDone.
                if (!_isSaved && Set(() => IsSaved, ref _isSaved, value))
                {
                    //set state on state manager so setting is persisted over sessions
                    if (!IsInitialising && WizardStateManager.Instance.State != null && WizardStateManager.Instance.State.HasTasks)
                    {
                        // The state entry is matched by TaskType using object.Equals. When none
                        // matches, the state is still saved, unchanged.
                        var taskState = WizardStateManager.Instance.State.Tasks.FirstOrDefault(t => Equals(t.Task, TaskType));
                        if (taskState != null)
                        {
                            taskState.HasSaved = value;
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
            get { return _canReEnterOnceSaved; }
            set
            {
                Set(()=>CanReEnterOnceSaved, ref _canReEnterOnceSaved, value);
            }
        }

        public string IsDoneTooltip
        {
            get
            {
                if (CanBeMarkedAsDone)
                {
                    return null;
                }
                return Defaults.MustCompleteBeforeDoneTooltip;
            }
        }

        public bool MustBeSavedToAllowDone
        {
            get { return _mustBeSavedToAllowDone; }
            set
            {
                if (Set(() => MustBeSavedToAllowDone, ref _mustBeSavedToAllowDone, value))
                {
                    RaisePropertyChanged(() => CanBeMarkedAsDone);
                    RaisePropertyChanged(() => IsDoneTooltip);
                }
            }
        }

        public bool CanBeMarkedAsDone
        {
            get
            {
                // Reduces to !MustBeSavedToAllowDone || IsSaved. A task that needs no save can
                // always be marked done; otherwise it can only after IsSaved becomes true.
                return !MustBeSavedToAllowDone || (MustBeSavedToAllowDone && IsSaved);
            }
        }

        public bool IsDone
        {
            get { return _isDone; }
            set
            {
                // PropertyChanged fires only on a real change, which TaskCollection relies on.
                // Outside initialisation, though, every assignment, even of the same value or with
                // state holding no tasks, calls SaveWizardState.
                Set(() => IsDone, ref _isDone, value);
                //set state on state manager so setting is persisted over sessions
                if (!IsInitialising && WizardStateManager.Instance.State != null)
                {
                    if (WizardStateManager.Instance.State.HasTasks)
                    {
                        var taskState = WizardStateManager.Instance.State.Tasks.FirstOrDefault(t => Equals(t.Task, TaskType));
                        if (taskState != null)
                        {
                            taskState.HasCompleted = value;
                        }
                    }
                    WizardStateManager.Instance.SaveWizardState();
                }
            }
        }

        public virtual bool IsTestable
        {
            get
            {
                // By default a task is testable only when a view-model type resolves. Reading
                // ViewModelType here may trigger its lazy lookup.
                return (ViewModelType != null);
            }
        }

        public virtual bool CanDoItNow
        {
            // True when there is something to run, either a view model or an action, and the task
            // is enabled. Assigning DoItNowAction raises no notification for this value.
            get { return (ViewModelType != null || DoItNowAction != null) && IsEnabled; }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (Set(() => IsEnabled, ref _isEnabled, value))
                {
                    RaisePropertyChanged(() => CanDoItNow);
                }
            }
        }

        public Type ViewModelType
        {
            get
            {
                // The provider is asked only while no type is cached and TaskType is not marked
                // Unknown. A null result is not cached, so the provider is asked again on each
                // read. A type found this way raises no PropertyChanged.
                if (_viewModelType == null)
                {
                    if (!TaskType.IsUnknown() && TaskViewModelTypeProvider != null)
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
            get { return _doItNowButtonText; }
            set
            {
                Set(() => DoItNowButtonText, ref _doItNowButtonText, value);
            }
        }

        public bool IsInitialising
        {
            get { return _isInitialising; }
            // While true, IsSaved and IsDone change only in memory and are not written to
            // WizardStateManager.
            set
            {
                Set(() => IsInitialising, ref _isInitialising, value);
            }
        }
    }
}
