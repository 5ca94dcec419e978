namespace QuaviTia.Payroll.UI.SolviVan.Interfaces
{
    /// <summary>
    /// The status of a sign-in response. OK is zero, the default.
    /// </summary>
    public enum SolviVanStatus
    {
        OK = 0,
        Error = 1,
        Failed = 2,
        UserCancelled = 3,
        SystemCancelled = 4,
        // Other names that callers give to the outcomes above.
        Default = OK,
        Success = OK,
        Succeeded = OK,
        LoginFailed = Error,
        IntegratedLoginFailed = Failed
    }
}
