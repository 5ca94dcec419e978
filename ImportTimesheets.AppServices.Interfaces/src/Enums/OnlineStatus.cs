/*
 * Possible online connection states; Unknown comes first, so it is the enum's default value, 0.
 */
namespace ImportTimesheets.AppServices.Interfaces.Enums
{
    public enum OnlineStatus
    {
        Unknown,
        OkToUpload,
        NotAuthorised,
        SubscribtionExpired,
        ServiceTemporarilyDown,
        CannotConnect
    }
}
