namespace Common.UI.Reporting
{
    using global::Reporting.AppServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Per-report behaviour, chosen by report name through IReportStrategyFactory.
    /// </summary>
    public interface IReportStrategy
    {
        /// <summary>
        /// Returns the name of the report
        /// </summary>
        string GetReportName();

        /// <summary>
        /// Header line used when exporting the report.
        /// </summary>
        string GetExportHeaders();

        /// <summary>
        /// Gets the additional reference values for the report.
        /// </summary>
        /// <param name="reportItems">The report items.</param>
        int[] GetReferences<T>(IEnumerable<T> reportItems);

        /// <summary>
        /// Gets the additional report data for the report
        /// </summary>
        /// <param name="reportItems">The report items.</param>
        ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(IEnumerable<T> reportItems);
    }
}
