/*
 * Error codes for validating input and reaching services. BrowserLaunchFailed shares
 * UnableToBrowse's number, so the two compare equal and ToString may show either name.
 */
namespace ImportTimesheets.AppServices.Interfaces.Enums
{
    public enum ValidationError
    {
        InvalidDto,
        InvalidSerialNo,
        InvalidAccountNo,
        InvalidStartDate,
        InvalidEndDate,
        NoEmployeeReferences,
        InvalidQuery,
        NoInternet,
        UnableToBrowse,
        CannotLaunchManagementConsole,
        ConnectionError,

        /// <summary>
        /// Another name callers give UnableToBrowse.
        /// </summary>
        BrowserLaunchFailed = UnableToBrowse
    }
}
