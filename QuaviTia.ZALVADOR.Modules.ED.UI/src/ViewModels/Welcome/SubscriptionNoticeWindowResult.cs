/*
 * Three answers to the subscription notice: Yes, which is the zero default, Maybe and No.
 */
namespace ED.UI.ViewModels.Welcome
{
    public enum SubscriptionNoticeWindowResult
    {
        Yes = 0,
        Maybe = 1,
        No = 2,
    }
}
