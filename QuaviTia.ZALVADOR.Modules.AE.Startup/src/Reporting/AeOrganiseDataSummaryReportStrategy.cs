using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Common.UI.Reporting;
using Reporting.AppServices.Interfaces;

namespace AE.HillValley.Reporting
{
    /// <summary>
    /// The organise data summary report: its rows come ready made (one per employee and group, see
    /// PrintOrganiseDataSummaryViewModel), so the report runs over the employees they name.
    /// </summary>
    public class AeOrganiseDataSummaryReportStrategy : IReportStrategy
    {
        public const string REPORT_NAME = "AEOrganiseDataSummary.batchreport";

        public string GetReportName()
        {
            return REPORT_NAME;
        }

        public string GetExportHeaders()
        {
            return "Group, Reference, Scheme, Joined, Status, Left, Postponed until\r\n";
        }

        public int[] GetReferences<T>(IEnumerable<T> reportItems)
        {
            return reportItems.OfType<AdditionalReportDataDTO>().Where(r => r.EmployeeReference.HasValue).Select(r => r.EmployeeReference.Value).Distinct().ToArray();
        }

        public ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(IEnumerable<T> reportItems)
        {
            return new Collection<AdditionalReportDataDTO>(reportItems.OfType<AdditionalReportDataDTO>().ToList());
        }
    }
}
