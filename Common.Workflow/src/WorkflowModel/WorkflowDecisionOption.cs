namespace Common.Workflow.WorkflowModel
{
    /// <summary>
    ///     Workflow Decision Options represent a choice between Workflows
    /// </summary>
    public class WorkflowDecisionOption : DecisionOption<Workflow>
    {
    }
}
