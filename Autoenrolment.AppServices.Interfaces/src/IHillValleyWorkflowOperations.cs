namespace Autoenrolment.AppServices.Interfaces
{
  using System.ComponentModel;
  using SDK.API.Interfaces;

  /// <summary>
  /// Operations that handle Hill Valley Workflows.
  /// </summary>
  [Description("Hill Valley Workflow operations")]
  public interface IHillValleyWorkflowOperations
  {
    /// <summary>
    /// Gets the highest priority outstanding or completed workflow.
    /// </summary>
    /// <returns>The highest priority <see cref="HillValleyWorkflowType"/> </returns>
    IResult<HillValleyWorkflowType> GetHighestPriorityWorkflow();
  }
}
