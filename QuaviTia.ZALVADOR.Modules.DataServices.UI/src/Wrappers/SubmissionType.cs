namespace DataServices.UI.Wrappers
{
    /// <summary>The state a submission is manually set to.</summary>
    public enum SubmissionType
    {
        Sent,
        Confirmed,
        Rejected
    }
}
