namespace Common.UI.Workflow.WorkflowModel
{
    using System;
    using System.Collections.Specialized;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Ordered task list. With EnforceRules on, a task is enabled only when the one before it is
    /// done, and changing a task's IsDone resets the next one.
    /// </summary>
    public class TaskCollection : ObservableCollection<Task>, INotifyPropertyChanged
    {
        #region Fields
        private bool _enforceRules;
        #endregion

        #region Events
        public event EventHandler AllDoneChanged;
        #endregion

        #region Constructors
        public TaskCollection() : this(false) { }

        public TaskCollection(bool enforceRules)
        {
            _enforceRules = enforceRules;
        }

        public TaskCollection(bool enforceRules, IEnumerable<Task> tasks)
        {
            _enforceRules = enforceRules;

            if (tasks != null)
            {
                foreach (var task in tasks)
                {
                    Add(task);
                }
            }

            ReNumber();
        }
        #endregion

        #region Properties
        public bool EnforceRules
        {
            get { return _enforceRules; }
            set { _enforceRules = value; }
        }
        #endregion

        #region Methods

        #region Overrides

        protected override void ClearItems()
        {
            // Clear raises Reset without OldItems, so the tasks are unhooked here.
            foreach (var task in this.Where(t => t != null))
            {
                task.PropertyChanged -= TaskOnPropertyChanged;
            }

            base.ClearItems();
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:

                    // Count already includes the new items when this runs.
                    foreach (var task in e.NewItems)
                    {
                        AddTask(task as Task);
                    }

                    break;

                case NotifyCollectionChangedAction.Move:

                    // A move changes positions, so numbers are recomputed.
                    ReNumber();

                    break;

                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Reset:

                    if (e.OldItems != null)
                    {
                        foreach (var task in e.OldItems)
                        {
                            RemoveTask(task as Task);
                        }
                    }

                    if (e.NewItems != null)
                    {
                        foreach (var task in e.NewItems)
                        {
                            AddTask(task as Task);
                        }
                    }

                    break;
            }

            base.OnCollectionChanged(e);
        }

        private void AddTask(Task task)
        {
            if (task != null)
            {
                // Removing first prevents a double subscription when the same task is added again.
                task.PropertyChanged -= TaskOnPropertyChanged;
                task.PropertyChanged += TaskOnPropertyChanged;

                // Only allow the first task to be enabled if enforcing rules
                if (EnforceRules)
                {
                    // Only the task that makes Count 1 is enabled; e.g. adding to an empty list
                    // enables it, later additions start disabled.
                    task.IsEnabled = Count == 1;
                }
                else
                {
                    task.IsEnabled = true;
                }

                // Number becomes the new Count, then ReNumber numbers the available tasks by
                // position, so a task inserted at the front gets 1 and the ones after it move up.
                task.Number = Count;
                ReNumber();

                // A task inserted before the end follows the one before it, and so does the next.
                if (IndexOf(task) != Count - 1)
                {
                    ReEvaluateEnabled();
                }
            }
        }

        private void RemoveTask(Task task)
        {
            // Skips a task that is still in the list, such as one present twice.
            if (task != null && !Contains(task))
            {
                task.PropertyChanged -= TaskOnPropertyChanged;

                ReEvaluateEnabled();

                ReNumber();
            }
        }

        #endregion

        /// <summary>
        /// Make sure that the IsEnabled state is correct based on which tasks have been completed.
        /// </summary>
        private void ReEvaluateEnabled()
        {
            // The first task is always enabled; every later task follows IsDone of the one before.
            if (EnforceRules)
            {
                for (int i = 0; i < Count; i++)
                {
                    this[i].IsEnabled = i == 0 || this[i - 1].IsDone;
                }
            }
        }

        /// <summary>
        /// Ensures that tasks are all numbered correctly.
        /// </summary>
        private void ReNumber()
        {
            // Only available tasks are counted; e.g. available, unavailable, available are
            // numbered 1, unchanged, 2.
            int taskCount = 1;

            for (int i = 0; i < Count; i++)
            {
                if (this[i].IsAvailable)
                {
                    this[i].Number = taskCount;
                    taskCount++;
                }
            }
        }

        private void TaskOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // IsDone raises PropertyChanged only when its value changes.
            if (EnforceRules && propertyChangedEventArgs.PropertyName == "IsDone")
            {
                var task = sender as Task;

                if (task != null)
                {
                    var index = IndexOf(task);

                    // The last task has no successor.
                    if (index != Count - 1)
                    {
                        // The next task follows this one and is cleared; e.g. unticking task 1
                        // while 2 and 3 are done disables and clears 2, which in turn clears 3.
                        this.ElementAt(index + 1).IsEnabled = task.IsDone;
                        this.ElementAt(index + 1).IsDone = false;
                    }

                    // AllDoneChanged is raised only while EnforceRules is on.
                    if (AllDoneChanged != null)
                    {
                        AllDoneChanged(this, EventArgs.Empty);
                    }
                }
            }
            else if (propertyChangedEventArgs.PropertyName == "IsAvailable")
            {
                ReNumber();
            }
        }

        /// <summary>
        /// Returns the task from this list with the given ID or null if not found.
        /// </summary>
        /// <param name="taskId">The task ID to find.</param>
        /// <returns>The task or null if not found.</returns>
        public Task GetTask(TaskEnum taskId)
        {
            return this.FirstOrDefault(t => t.TaskType == taskId);
        }

        /// <summary>
        /// Unavailable tasks are ignored; an empty list, or one with nothing available, counts as
        /// all done.
        /// </summary>
        public bool AllDone => this.Where(t => t.IsAvailable).All(t => t.IsDone);

        #endregion
    }
}
