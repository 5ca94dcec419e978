namespace QuaviTia.Payroll.Common
{
    public enum SageHrSetupStatus
    {
        /// <summary>
        /// NotStarted is the zero member, so a fresh status reads as not started.
        /// </summary>
        NotStarted,
        InProgress,
        Complete,
        Error
    }
}
