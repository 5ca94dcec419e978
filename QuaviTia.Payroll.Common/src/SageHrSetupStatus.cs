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
        Error,
        // The HR set-up states of the older online services: HR suppressed, and payroll set up
        // with HR shown.
        Suppress,
        PayrollSetupCompleteAndShowSageHr
    }
}
