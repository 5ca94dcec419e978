/*
 * A task with no action: it never offers Do It Now, is always available and testable, and can be
 * marked done without saving.
 */
namespace Common.UI.Workflow.WorkflowModel
{
    public class NoActivityTask : Task
    {
        public NoActivityTask()
        {
            MustBeSavedToAllowDone = false;
            DoItNowAction = null;
            CanReEnterOnceSaved = true;
            IsEnabled = true;
            IsDone = false;
        }

        #region Properties

        public override bool CanDoItNow => false;
        
        public override bool IsAvailable => true;

        public override bool IsTestable => true;
        #endregion
    }
}
