/*
 * Translates an app-services workflow type into the UI workflow enum, one case for each
 * staging-date state.
 */
using Autoenrolment.AppServices.Interfaces;
using Common.UI.Workflow.WorkflowModel;

namespace AE.HillValley.Helpers
{
	public class WorkflowTypeMapper
	{
		/// <summary>
		/// Static and stateless, so callers need no instance; each matched case returns straight
		/// from the switch.
		/// </summary>
		public static WorkflowEnum MapAppServiceWorkflowEnum(HillValleyWorkflowType appServiceWorkflow)
		{
			switch (appServiceWorkflow)
			{
				case HillValleyWorkflowType.Future:
					return WorkflowEnum.StagingDateInFuture;

				case HillValleyWorkflowType.Within6Weeks:
					return WorkflowEnum.StagingDateWithin6Weeks;

				case HillValleyWorkflowType.MoreThan6Weeks:
					return WorkflowEnum.StagingDateOver6WeeksAgo;
			}

			// Any value not listed above maps to None rather than throwing.
			return WorkflowEnum.None;
		}
	}
}
