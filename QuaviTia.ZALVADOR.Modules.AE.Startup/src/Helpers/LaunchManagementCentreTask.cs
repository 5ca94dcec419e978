using AECommon.Helpers;
using Common.UI.Workflow.WorkflowModel;
namespace AE.HillValley.Helpers
{
	public class LaunchManagementCentreTask : Task
	{
		public LaunchManagementCentreTask()
		{
			// Can be marked done without saving. Running it opens the management centre and then
			// sets IsSaved itself.
			this.MustBeSavedToAllowDone = false;

			this.DoItNowAction = (a) =>
			{
				PDXManagementCentre.Instance.LaunchManagementCentre();
				this.IsSaved = true; // No need to save anything, but we can manage to do it anyway.
			};

		}

		public override bool IsTestable => true;

	}
}
