/*
 * Report strategy for the data check report. It has the same shape as the ad hoc strategy: a fixed
 * report path, no export headers and no references, with additional data filtered from the items.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Common.UI.Reporting;
using Reporting.AppServices.Interfaces;

namespace GDPR.UI.Reporting
{
    public class DataCheckReportStrategy : IReportStrategy
    {
	    /// <summary>
	    /// The path doubles as this strategy's key in ReportingStrategyFactory.
	    /// </summary>
	    public static string REPORT_NAME = @"PDMT\DataCheck.report";

        public string GetReportName()
        {
            return REPORT_NAME;
        }

        public string GetExportHeaders()
        {
            return string.Empty;
        }

        public int[] GetReferences<T>(System.Collections.Generic.IEnumerable<T> reportItems)
        {
            return null;
        }

        /// <summary>
        /// Keeps only items that are AdditionalReportDataDTO, so a list of plain strings gives an
        /// empty collection.
        /// </summary>
        public System.Collections.Generic.ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(System.Collections.Generic.IEnumerable<T> reportItems)
        {
            return new Collection<AdditionalReportDataDTO>(reportItems.OfType<AdditionalReportDataDTO>().ToList());
        }
    }
}
