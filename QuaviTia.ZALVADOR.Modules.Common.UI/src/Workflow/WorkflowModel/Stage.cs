/*
 * Observable model of one workflow stage, holding its task list and display text. The stage
 * listens to its TaskCollection and re-announces AllDone whenever the collection raises
 * AllDoneChanged, so bindings on the stage follow task completion. Setting StageType to a new
 * value calls LoadStringResources on the stage.
 */
namespace Common.UI.Workflow.WorkflowModel
{
    using GalaSoft.MvvmLight;
    using Resources;

    public class Stage : ObservableObject
    {
        #region Fields

        private StageEnum _stageType;

        private string _title;

        private string _description;

        private int _duration;

        private string _helpText = string.Empty;

        private TaskCollection _tasks;

        private bool _isAvailable = true;

        private bool _showBreadcrumb = true;

        #endregion

        #region Constructors

        public Stage() { }

        public Stage(StageEnum stageType)
        {
            _stageType = stageType;
        }

        #endregion

        #region Properties

        public object Tag { get; set; }

        public bool IsAvailable
        {
            get => _isAvailable;
            set => Set(() => IsAvailable, ref _isAvailable, value);
        }

        public StageEnum StageType
        {
            get => _stageType;

            set
            {
                if (Set(() => StageType, ref _stageType, value))
                {
                    this.LoadStringResources();
                }
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                // Title, Description, Duration and HelpText store the value without raising
                // PropertyChanged, unlike the Set-based properties, so a binding is not told of
                // the change.
                if (value != Title)
                {
                    _title = value;
                }
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (value != Description)
                {
                    _description = value;
                }
            }
        }

        public int Duration
        {
            get => _duration;
            set
            {
                if (value != Duration)
                {
                    _duration = value;
                }
            }
        }

        public TaskCollection Tasks
        {
            get
            {
                if (_tasks == null)
                {
                    // Goes through the setter rather than the field, so the new collection gets
                    // its AllDoneChanged handler.
                    Tasks = new TaskCollection();
                }

                return _tasks;
            }

            set
            {
                // Unhooks the old collection first, so a replaced collection no longer makes this
                // stage announce AllDone.
                if (_tasks != null)
                {
                    _tasks.AllDoneChanged -= _tasks_AllDoneChanged;
                }

                _tasks = value;

                if (_tasks != null)
                {
                    _tasks.AllDoneChanged += _tasks_AllDoneChanged;
                }
            }
        }

        /// <summary>
        /// False while no collection exists. An existing but empty collection gives true, since All
        /// over no available tasks is true.
        /// </summary>
        public bool AllDone => _tasks != null && _tasks.AllDone;

        /// <summary>
        /// TaskCollection raises AllDoneChanged only when it enforces rules and a task's IsDone
        /// changes, so without rules this handler never runs.
        /// </summary>
        private void _tasks_AllDoneChanged(object sender, System.EventArgs args)
        {
            RaisePropertyChanged(() => AllDone);
        }

        public string HelpText
        {
            get => _helpText;
            set
            {
                if (value != HelpText)
                {
                    _helpText = value;
                }
            }
        }

        public bool ShowBreadcrumb
        {
            get => _showBreadcrumb;
            set => Set(() => ShowBreadcrumb, ref _showBreadcrumb, value);
        }
        #endregion
    }
}
