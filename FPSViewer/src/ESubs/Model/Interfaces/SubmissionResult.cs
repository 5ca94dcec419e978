namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// The outcome of a submission as the submission log keeps it: accepted by the tax authority,
    /// rejected with errors, or sent but not answered before the connection was given up
    /// (disconnected: the answer is to be fetched later with the same correlation id).
    /// </summary>
    public enum SubmissionResult
    {
        eUnknown,
        eSuccess,
        eFail,
        eDisconnected
    }
}
