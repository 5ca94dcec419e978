namespace Common.Services.Interfaces
{
    public enum ErrorCodes
    {
        /// <summary>
        /// Zero, the value of a response whose error was never set.
        /// </summary>
        NoError = 0,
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
        UserCancelled = 1017,
        // The codes that the request handler and the connect commands set on a response.
        UnableToSendRequest = 1018,
        UnableToDownloadFile = 1019,
        UnableToComminicateTls = 1020,
        NoDataInResponse = 1021,
        CallException = 1022,
        SerialAndAccNumberMismatch = 1023,
        OtherBillingOwner = 1024,
        SerialNumberNotFound = 1025,
        CloudIdFailure = 1026,
        CloudIdTokenException = 1027,
        MissingCloudIdToken = 1028,
        CloudIdCancelled = 1029,
        CloudIdLoginFailed = 1030,
        ApiUnauthenticated = 1031
    }
}
