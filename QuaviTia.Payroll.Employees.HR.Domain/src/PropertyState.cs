namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public enum PropertyState
    {
        /// <summary>
        /// Default value, so a new property reads as unmodified until it changes.
        /// </summary>
        Unmodified,

        New,

        Modified,

        Deleted,

        // The names the service patch builders and clients give the same states.
        IsUnchanged = Unmodified,
        Noop = Unmodified,
        HasBeenAdded = New,
        Added = New,
        HasBeenModified = Modified,
        Updated = Modified,
        HasBeenRemoved = Deleted,
        Cleared = Deleted
    }
}
