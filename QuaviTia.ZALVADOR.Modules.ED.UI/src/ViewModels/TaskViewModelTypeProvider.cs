/*
 * Maps a task enum value to the type named after its member plus "ViewModel" in this class's
 * namespace, or to null when no such type loads.
 */
using System;
using Common.Workflow.WorkflowModel;

namespace ED.UI.ViewModels
{
    public class TaskViewModelTypeProvider : ITaskViewModelTypeProvider
    {
        #region Implementation of ITaskViewModelTypeProvider

        public Type GetTaskViewModelType(Enum task)
        {
            return Type.GetType(GetType().Namespace + "." + Enum.GetName(task?.GetType(), task) + "ViewModel");
        }

        #endregion
    }
}
