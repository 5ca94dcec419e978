/*
 * A task with nothing to launch. It is always available, starts enabled and not done, never offers
 * do-it-now whatever IsEnabled says, and can be marked done without saving.
 */
namespace Common.Workflow.WorkflowModel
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

        public override bool CanDoItNow
        {
            get { return false; }
        }

        public override bool IsAvailable
        {
            get { return true; }
        }

        public override bool IsTestable
        {
            get { return true; }
        }
    }
}
