/*
 * A task that navigates to its Url through AEWebRedirectHelper and can be marked done without
 * being saved.
 */
namespace Common.UI.Workflow.WorkflowModel
{
    using Common.UI.Helpers;

    public class WebTask : Task
    {
        #region Constructors
        public WebTask()
        {
            MustBeSavedToAllowDone = false;
        }
        #endregion

        #region Fields

        private string _url;

        #endregion

        #region Properties

        public string Url
        {
            get => _url;
            set
            {
                if (Set(() => Url, ref _url, value))
                {
                    // A null or empty Url leaves no action, so CanDoItNow is false unless a view
                    // model type exists. The lambda captures the assigned value.
                    DoItNowAction = string.IsNullOrEmpty(value) ? null : new System.Action<Task>(t => { AEWebRedirectHelper.NavigateTo(value); });
                }
            }
        }

        public override bool IsTestable => _url != null;

        #endregion
    }
}
