/*
 * The three answers a subscription notice window can return.
 */
namespace ImportTimesheets.UI.ViewModels.Welcome
{
    public enum SubscriptionNoticeWindowResult
    {
        Yes,Maybe,No
    }
}
