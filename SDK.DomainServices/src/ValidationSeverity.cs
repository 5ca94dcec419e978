namespace SDK.DomainServices
{
    /// <summary>
    /// The result id a validator passes for a rule that has no id of its own (-1, as the other
    /// validators write it); the result itself is an error.
    /// </summary>
    public static class ValidationSeverity
    {
        public const int Error = -1;
    }

    /// <summary>
    /// As ValidationSeverity, for the validators that name the breach a critical error.
    /// </summary>
    public static class ValidationSeverities
    {
        public const int CriticalError = ValidationSeverity.Error;
    }
}
