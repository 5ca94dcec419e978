/*
 * Numbered error codes; Unauthorised is 1002 and the next is 1003.
 */
#region

#endregion

namespace Payments.AppServices.Interfaces
{
    public enum ErrorCode
    {
        Unknown = 1001,
        Unauthorised,
        InternetConnectionUnavailableException
    }
}
