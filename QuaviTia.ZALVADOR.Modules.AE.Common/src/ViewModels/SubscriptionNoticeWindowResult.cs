/*
 * Three possible answers from a subscription notice window.
 */
namespace AECommon.ViewModels
{
    public enum SubscriptionNoticeWindowResult {
        Yes, 
        Maybe, 
        No
    }
}
