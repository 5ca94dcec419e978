namespace Common.UI.Workflow.WorkflowModel
{
    /// <summary>
    /// The Workflow Decision Option.
    /// </summary>
    public class WorkflowDecisionOption : DecisionOption<Workflow>
    {
    }
}
