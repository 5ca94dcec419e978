namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// A name and path pair for an available report.
    /// </summary>
    public class ReportSummary
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the path.
        /// </summary>
        /// <value>
        /// The path.
        /// </value>
        public string Path { get; set; }
    }
}
