/*
 * A task that opens a URI through WebNavHelper and marks itself saved when run. It does not need
 * saving before it can be marked done.
 */
using Common.UI.Helpers;

namespace Common.Workflow.WorkflowModel
{
    public class LaunchUriTask : Task
    {
        public LaunchUriTask()
        {
            MustBeSavedToAllowDone = false;
        }
        private string _uri;

        public string Uri
        {
            get { return _uri; }
            set
            {
                // The action is replaced only when Uri changes, and it reads the field when run,
                // so it always opens the current Uri.
                if (Set(() => Uri, ref _uri, value))
                {
                    DoItNowAction = a =>
                    {
                        WebNavHelper.NavigateTo(_uri);
                        IsSaved = true;
                    };
                }
            }
        }

        public override bool IsTestable
        {
            get { return true; }
        }
    }
}
