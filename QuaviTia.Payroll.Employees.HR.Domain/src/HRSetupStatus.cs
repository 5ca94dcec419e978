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
        Error,

        // The names the export documents controller gives the registration steps: not run, run
        // but not yet approved, completed.
        NOT_RUN = NotStarted,
        RUN_NOT_APPROVE = InProgress,
        COMPLETED_NOT_APPROVED = Complete,

        // The names the settings screen gives them: account created and awaiting the product
        // registration, product registered.
        AccountCreated = InProgress,
        ProductRegistered = Complete
    }
}
