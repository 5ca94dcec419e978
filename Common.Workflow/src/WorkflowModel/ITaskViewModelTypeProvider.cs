/*
 * Maps a task's enum value to a view model Type.
 */
using System;

namespace Common.Workflow.WorkflowModel
{
    public interface ITaskViewModelTypeProvider
    {
        Type GetTaskViewModelType(Enum task);
    }
}
