using Autoenrolment.AppServices.Interfaces;
using Common.UI.Workflow.WorkflowModel;

namespace AE.HillValley.Helpers
{
	public class WorkflowTypeMapper
	{
		public static WorkflowEnum MapAppServiceWorkflowEnum(HillValleyWorkflowType appServiceWorkflow)
		{
			switch (appServiceWorkflow)
			{
				case HillValleyWorkflowType.IMMEDIATE:
					return WorkflowEnum.IMMEDIATE;

				case HillValleyWorkflowType.POST_STAGING:
					return WorkflowEnum.POSTSTAGING;

				case HillValleyWorkflowType.ONGOING:
					return WorkflowEnum.ONGOING;
			}

			// Any value not listed above maps to PHX01_WIZARD_ONLY rather than throwing.
			return WorkflowEnum.PHX01_WIZARD_ONLY;
		}
	}
}
