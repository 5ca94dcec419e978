namespace SDK.DataProvision
{
    /// <summary>
    /// The log entry type.
    /// </summary>
    public enum LogEntryType
    {
        /// <summary>
        /// A informational entry.
        /// </summary>
        Information = 0, 

        /// <summary>
        /// A warning entry.
        /// </summary>
        Warning = 1, 

        /// <summary>
        /// An error entry.
        /// </summary>
        Error = 2
    }
}
