/*
 * A task that opens a web address and counts as saved once it has been opened, so it can be marked
 * done without saving first.
 */
using Common.UI.Helpers;

namespace Common.UI.Workflow.WorkflowModel
{
    public class LaunchUriTask : Task
    {
        #region Fields
        private string _uri;
        #endregion

        public LaunchUriTask()
        {
            MustBeSavedToAllowDone = false;
        }
        #region Properties
        public string Uri
        {
            get { return _uri; }

            set
            {
                if (Set(() => Uri, ref _uri, value))
                {
                    DoItNowAction = (a) =>
                                    {
                                        // Reads the field when it runs, so the address current at
                                        // that moment is used.
                                        WebNavHelper.NavigateTo(_uri);

                                        IsSaved = true;
                                    };
                }
            }
        }

        public override bool IsTestable => true;

        #endregion
    }
}
