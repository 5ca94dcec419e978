/*
 * An observable list of tasks. It keeps each task's Number in step with its position among
 * available tasks. When EnforceRules is on, it enables tasks strictly in order, each opening only
 * after the one before is done. Changes to the list go through OnCollectionChanged into AddTask
 * and RemoveTask, which hook or unhook each task's PropertyChanged. TaskOnPropertyChanged then
 * reacts to IsDone and IsAvailable and raises AllDoneChanged, which Stage passes on as its own
 * AllDone notification.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Common.Workflow.WorkflowModel
{
    public class TaskCollection : ObservableCollection<Task>, INotifyPropertyChanged
    {
        private bool _enforceRules;

        public TaskCollection()
            : this(false)
        {
        }

        public TaskCollection(bool enforceRules)
        {
            _enforceRules = enforceRules;
        }

        /// <summary>
        /// Rules are set before adding, so AddTask applies them to each task. The closing ReNumber
        /// repeats numbering that each Add has already done.
        /// </summary>
        public TaskCollection(bool enforceRules, IEnumerable<Task> tasks)
        {
            _enforceRules = enforceRules;
            foreach (var task in tasks)
            {
                Add(task);
            }
            ReNumber();
        }

        public bool EnforceRules
        {
            get { return _enforceRules; }
            // Changing this does not re-evaluate tasks already present. It only affects later
            // adds, removals and IsDone changes.
            set { _enforceRules = value; }
        }

        protected override void ClearItems()
        {
            // Clear raises Reset without OldItems, so the tasks are unhooked here.
            foreach (var task in this.Where(t => t != null))
            {
                task.PropertyChanged -= TaskOnPropertyChanged;
            }
            base.ClearItems();
        }

        /// <summary>
        /// Tasks are hooked, enabled and renumbered before the base class raises CollectionChanged,
        /// so listeners see the updated state.
        /// </summary>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (object item in e.NewItems)
                    {
                        AddTask(item as Task);
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    // A move does not change which tasks are present, so only numbering is
                    // refreshed; enabled states are not re-evaluated.
                    ReNumber();
                    break;
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Reset:
                    // For Replace, both lists are set, so the old task is unhooked and the new one
                    // hooked.
                    if (e.OldItems != null)
                    {
                        foreach (object item in e.OldItems)
                        {
                            RemoveTask(item as Task);
                        }
                    }
                    if (e.NewItems != null)
                    {
                        foreach (object item in e.NewItems)
                        {
                            AddTask(item as Task);
                        }
                    }
                    break;
            }
            base.OnCollectionChanged(e);
        }

        private void AddTask(Task task)
        {
            if(task != null)
            {
                // Removing the handler before adding it keeps a task hooked exactly once, even
                // when it is added again.
                task.PropertyChanged -= TaskOnPropertyChanged;
                task.PropertyChanged += TaskOnPropertyChanged;
                if (EnforceRules)
                {
                    // The event fires after insertion, so Count already includes this task. With
                    // rules on, a task is enabled only if it is the sole item; a third task
                    // appended gets Count 3 and starts disabled, even if the one before is done.
                    task.IsEnabled = (Count == 1);
                }
                else
                {
                    task.IsEnabled = true;
                }
                // A provisional number. ReNumber skips unavailable tasks, so an unavailable one
                // keeps this Count value.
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
            if (task != null)
            {
                // A task that is still in the list, because it was added twice, stays hooked.
                if (!Contains(task))
                {
                    task.PropertyChanged -= TaskOnPropertyChanged;
                }
                // A removal can give a later task a new predecessor, so enabled states are
                // recomputed from IsDone before renumbering.
                ReEvaluateEnabled();
                ReNumber();
            }
        }

        private void ReEvaluateEnabled()
        {
            // With rules off, enabled flags are left as they are.
            if (EnforceRules)
            {
                for (int i = 0; i < Count; i++)
                {
                    // The first task is always enabled. Each later task is enabled only if its
                    // predecessor is done.
                    this[i].IsEnabled = i == 0 || this[i - 1].IsDone;
                }
            }
        }

        private void ReNumber()
        {
            // Numbers start at 1 and skip unavailable tasks. For available, unavailable,
            // available, the first gets 1, the second keeps its number and the third gets 2.
            var j = 1;
            for (var i = 0; i < Count; i++)
            {
                if (this[i].IsAvailable)
                {
                    this[i].Number = j;
                    j++;
                }
            }
        }

        private void TaskOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // With rules off, IsDone changes are not handled here and AllDoneChanged is never
            // raised.
            if (EnforceRules && propertyChangedEventArgs.PropertyName == "IsDone")
            {
                var t = sender as Task;
                if (t != null)
                {
                    int i = IndexOf(t);
                    if (i != (Count - 1))
                    {
                        // The successor is enabled or disabled to match this task, and its IsDone
                        // is cleared either way. If it was done, that raises this handler for it
                        // in turn. So un-completing A in A, B, C, all done, disables and clears
                        // both B and C, each write also saving wizard state.
                        this.ElementAt(i + 1).IsEnabled = t.IsDone;
                        this.ElementAt(i + 1).IsDone = false;
                    }
                    // Raised after any IsDone change, including for the last task and for a task
                    // being un-done, not only when every task is done.
                    if (AllDoneChanged != null)
                    {
                        AllDoneChanged(this, EventArgs.Empty);
                    }
                }
            }
            else if (propertyChangedEventArgs.PropertyName == "IsAvailable")
            {
                // Availability decides numbering, so only renumbering follows here.
                ReNumber();
            }
        }

        public event EventHandler AllDoneChanged;

        public Task GetTask(Enum taskId)
        {
            // Uses object.Equals, returning the first matching task or null.
            return this.FirstOrDefault(t => Equals(t.TaskType, taskId));
        }

        public bool AllDone
        {
            get
            {
                // Unavailable tasks are ignored, so a list with no available tasks counts as all
                // done.
                return this.Where(t => t.IsAvailable).All(t => t.IsDone);
            }
        }
    }
}
