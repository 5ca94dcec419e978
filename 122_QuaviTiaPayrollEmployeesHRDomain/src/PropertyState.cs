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

        Deleted
    }
}
