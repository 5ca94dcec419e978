namespace SDK.DataProvision.Interfaces
{
    /// <summary>
    /// Errors fail exports and imports; warnings fail imports only.
    /// </summary>
    public enum ValidationCategory
    {
        Warning = 0,
        Error = 1
    }
}
