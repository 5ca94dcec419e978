/*
 * Serialisable record of whether a given workflow task has been saved and completed.
 */
using System;
using Common.UI.Workflow.WorkflowModel;

namespace Common.UI.Workflow.Persistence
{
    [Serializable]
    public class TaskState
    {
        public TaskEnum Task { get; set; }

        public bool HasSaved { get; set; }

        public bool HasCompleted { get; set; }
    }
}
