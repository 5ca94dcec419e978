using System;

namespace Common.Workflow.Persistence
{
    /// <summary>
    /// One task's saved and completed progress in the wizard state.
    /// </summary>
    public class TaskState
    {
        public Enum Task { get; set; }

        public bool HasSaved { get; set; }

        public bool HasCompleted { get; set; }
    }
}
