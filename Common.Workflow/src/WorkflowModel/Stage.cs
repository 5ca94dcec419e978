/*
 * A workflow stage groups an ordered TaskCollection with display text and a type enum;
 * StageCollection looks stages up by that enum. The stage turns the task collection's
 * AllDoneChanged event into a change notification for its own AllDone, so views bound to a stage
 * see completion without watching each task. Changing StageType reloads string resources through
 * LoadStringResources. Title, Description, Duration and HelpText change silently, without
 * notification.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Common.Workflow.Resources;
using GalaSoft.MvvmLight;
using System;


namespace Common.Workflow.WorkflowModel
{
    public class Stage : ObservableObject
    {
        private string _title;
        private string _description;
        private int _duration;
        private TaskCollection _tasks;
        private Enum _stageType = BaseEnum.Unknown;
        private string _helpText = string.Empty;
        private bool _isAvailable = true;
        private bool _showBreadcrumb = true;

        public Stage()
        {
            
        }

        public Stage(Enum stageType)
        {
            // Assigns the field directly, so LoadStringResources does not run here as it does when
            // StageType is set later.
            _stageType = stageType;
        }

        private void _tasks_AllDoneChanged(object sender, EventArgs args)
        {
            RaisePropertyChanged(() => AllDone);
        }

        public object Tag { get; set; }

        public bool IsAvailable
        {
            get { return _isAvailable; }
            set { Set(() => IsAvailable, ref _isAvailable, value); }
        }

        public Enum StageType
        {
            get { return _stageType; }
            set
            {
                // Set returns true only for a different value, so assigning the same type does not
                // reload resources.
                if (Set(() => StageType,
                    ref _stageType, value))
                {
                    this.LoadStringResources();
                }
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                if (value != Title)
                {
                    _title = value;
                }
            }
        }

        public string Description
        {
            get { return _description; }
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
            get { return _duration; }
            set
            {
                if (value != Duration)
                {
                    _duration = value;
                }
            }
        }

        /// <summary>
        /// Reading Tasks on a stage that has none creates an empty collection through the setter,
        /// so it is hooked like any assigned collection. The setter unhooks the old collection
        /// first, so a replaced collection no longer raises AllDone here.
        /// </summary>
        public TaskCollection Tasks
        {
            get
            {
                if (_tasks == null)
                {
                    Tasks = new TaskCollection();
                }
                return _tasks;
            }
            set
            {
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
        /// Reads the field rather than Tasks, so a stage whose tasks were never touched reports
        /// false without creating a collection. An empty collection reports true, because All over
        /// no items is true.
        /// </summary>
        public bool AllDone
        {
            get
            {
                return _tasks != null && _tasks.AllDone;
            }
        }

        public string HelpText
        {
            get { return _helpText; }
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
            get { return _showBreadcrumb; }
            set
            {
                Set(() => ShowBreadcrumb, ref _showBreadcrumb, value);
            }
        }
    }

    public class StageCollection : ObservableCollection<Stage>
    {
        public Stage GetStage(Enum stageId)
        {
            // Enum.Equals compares both enum type and value, so an id from another enum type never
            // matches. Returns null when no stage matches.
            return this.FirstOrDefault(s => s.StageType.Equals(stageId));
        }
    }
}
