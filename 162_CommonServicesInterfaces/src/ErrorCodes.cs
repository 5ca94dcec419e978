namespace Common.Services.Interfaces
{
    public enum ErrorCodes
    {
        /// <summary>
        /// Codes start at 1010 and run consecutively; a new code takes the next free number to
        /// avoid clashing.
        /// </summary>
        NoResponseData = 1010,
        DownloadFailed = 1011,
        ExceptionThrown = 1012,
        TimedOut = 1013,
        Forbidden = 1014,
        CloudIdFailed = 1015,
        Cancelled = 1016,
        UserCancelled = 1017
    }
}
