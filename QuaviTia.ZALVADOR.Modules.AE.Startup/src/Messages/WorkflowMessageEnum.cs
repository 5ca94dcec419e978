/*
 * Declares an enum whose only value is BackedOutOfWorkflow.
 */
using Common.UI.Workflow.WorkflowModel;

namespace AE.HillValley.Messages
{
	public enum WorkflowMessageEnum 
	{
		BackedOutOfWorkflow
	}

	
}
