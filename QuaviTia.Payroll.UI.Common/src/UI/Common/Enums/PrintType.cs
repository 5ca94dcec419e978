namespace QuaviTia.Payroll.UI.Common.Enums
{
    /// <summary>
    /// Print Types
    /// </summary>
    public enum PrintType
    {
        /// <summary>
        /// Print
        /// </summary>
        Print,

        /// <summary>
        /// Csv
        /// </summary>
        Csv,

        /// <summary>
        /// Excel
        /// </summary>
        Excel
    }
}
