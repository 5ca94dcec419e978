namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// Implicit values run 0 to 3, so the default value is NotStarted.
    /// </summary>
    public enum HRSetupStatus
    {
        NotStarted,
        InProgress,
        Complete,
        Error
    }
}
