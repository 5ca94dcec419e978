namespace Common.Workflow.WorkflowModel
{
    /// <summary>
    /// The type a workflow, stage or task has before one is given.
    /// </summary>
    public enum BaseEnum
    {
        [Unknown]
        Unknown
    }
}
