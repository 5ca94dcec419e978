/*
 * Names the workflows and sub-workflows, with None as the zero value. Most sub-workflows come in
 * WithPDX and WithoutPDX pairs, alongside staging-date workflows for within six weeks, over six
 * weeks ago and in the future.
 */
namespace Common.UI.Workflow.WorkflowModel
{
    public enum WorkflowEnum
    {
        None,
        StagingDateWithin6Weeks,
        StagingDateOver6WeeksAgo,
        StagingDateInFuture,
        PostponeSubWorkflow,
        AssessSubWorkflow,
        ManualSubWorkflow,
        NoActivitySubWorkflow,
        DoYouWishToContinue,
        StagingDateInFutureWithPDXSubWorkflow,
        StagingDateInFutureWithoutPDXSubWorkflow,
        PostponeWithPDXSubWorkflow,
        PostponeWithoutPDXSubWorkflow,
        AssessWithPDXSubWorkflow,
        AssessWithoutPDXSubWorkflow,
        ManualWithPDXSubWorkflow,
        ManualWithoutPDXSubWorkflow,
        NoActivityWithPDXSubWorkflow,
        NoActivityWithoutPDXSubWorkflow
    }
}
