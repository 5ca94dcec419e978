/*
 * A task that opens a URL through AEWebRedirectHelper. It needs no save before being marked done
 * and is testable once Url is non-null, even if empty.
 */
using Common.UI.Helpers;

namespace Common.Workflow.WorkflowModel
{
    public class WebTask : Task
    {
        public WebTask()
        {
            MustBeSavedToAllowDone = false;
        }

        private string _url;

        public string Url
        {
            get { return _url; }
            set
            {
                if (Set(() => Url, ref _url, value))
                {
                    // The lambda captures the new value. A null or empty Url clears the action, so
                    // CanDoItNow then depends on ViewModelType alone.
                    DoItNowAction = (!string.IsNullOrEmpty(value) ? new System.Action<Task>(t => AEWebRedirectHelper.NavigateTo(value)) : null);
                }
            }
        }

        public override bool IsTestable
        {
            get
            {
                return _url != null;
            }
        }
    }
}
