namespace SDK.CrossCutting
{
    /// <summary>
    /// DatabasePath is read-only, unlike the other members, so implementations compute or fix it
    /// themselves.
    /// </summary>
    public interface ICompany
    {
        /// <summary>
        /// Unique id of the company
        /// </summary>
        string UniqueId { get; set; }

        /// <summary>
        /// Company id of the company
        /// </summary>
        string CompanyId { get; set; }

        /// <summary>
        /// Company name
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Path to the mdw file for authentication
        /// </summary>
        string Path { get; set; }

        /// <summary>
        /// Tax District Reference Number
        /// </summary>
        string TaxDistRef { get; set; }

        /// <summary>
        /// File path to the data files
        /// </summary>
        string DataFolder { get; set; }

        /// <summary>
        /// Database connection string
        /// </summary>
        string DatabasePath { get; }
    }
}
