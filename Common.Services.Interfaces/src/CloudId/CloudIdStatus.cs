namespace Common.Services.Interfaces.CloudId
{
    public enum CloudIdStatus
    {
        /// <summary>
        /// No explicit values, so reordering members changes their stored numbers.
        /// </summary>
        Succeeded,
        Failed,
        UserCancelled,
        Cancelled,
        Exception,
        // Appended, so the numbers above stay as they were.
        Unknown,
        Mismatch,
        MismatchDeprecated,
        OtherBillingOwner,
        NotFound,
        ForceExit,
        // Other names that callers give to the outcomes above.
        Success = Succeeded,
        OK = Succeeded,
        LoggedIn = Succeeded,
        Fail = Failed,
        AuthenticationFaulted = Failed,
        AuthenticationCancelled = UserCancelled,
        Abort = Cancelled
    }
}
