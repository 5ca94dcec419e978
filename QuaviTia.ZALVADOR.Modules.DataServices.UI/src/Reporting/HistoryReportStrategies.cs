using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Common.UI.Reporting;
using Reporting.AppServices.Interfaces;

namespace DataServices.UI.Reporting
{
    /// <summary>
    /// The history of what was imported from the providers: the rows come ready made by
    /// HistoricalImportWrapper, so the report runs over the employees they name.
    /// </summary>
    public class ImportHistoryReportStrategy : IReportStrategy
    {
        public const string REPORT_NAME = "PDXImportHistory.report";

        public string GetReportName()
        {
            return REPORT_NAME;
        }

        public string GetExportHeaders()
        {
            return "Reference, Employee Name, NI Number, Provider, Action, Applied\r\n";
        }

        public int[] GetReferences<T>(IEnumerable<T> reportItems)
        {
            return HistoryRows.References(reportItems);
        }

        public ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(IEnumerable<T> reportItems)
        {
            return HistoryRows.Rows(reportItems);
        }
    }

    /// <summary>
    /// The history of what was sent to the providers: the rows come ready made by PreviewWrapper,
    /// so the report runs over the employees they name.
    /// </summary>
    public class ExportHistoryReportStrategy : IReportStrategy
    {
        public const string REPORT_NAME = "PDXExportHistory.report";

        public string GetReportName()
        {
            return REPORT_NAME;
        }

        public string GetExportHeaders()
        {
            return "Reference, Employee Name, Pay Frequency, Period Start, Additional Data, Providers Reference, Member Contribution, Employer Contribution, Event, Total\r\n";
        }

        public int[] GetReferences<T>(IEnumerable<T> reportItems)
        {
            return HistoryRows.References(reportItems);
        }

        public ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(IEnumerable<T> reportItems)
        {
            return HistoryRows.Rows(reportItems);
        }
    }

    internal static class HistoryRows
    {
        public static int[] References<T>(IEnumerable<T> reportItems)
        {
            return reportItems.OfType<AdditionalReportDataDTO>().Where(r => r.EmployeeReference.HasValue).Select(r => r.EmployeeReference.Value).Distinct().ToArray();
        }

        public static ICollection<AdditionalReportDataDTO> Rows<T>(IEnumerable<T> reportItems)
        {
            return new Collection<AdditionalReportDataDTO>(reportItems.OfType<AdditionalReportDataDTO>().ToList());
        }
    }
}
