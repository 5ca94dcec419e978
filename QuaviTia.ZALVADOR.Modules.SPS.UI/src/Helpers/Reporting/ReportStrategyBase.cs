using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Common.UI.Reporting;
using Reporting.AppServices.Interfaces;
using UK.Payroll.Common.Theme;

namespace SPS.UI.Helpers.Reporting
{
    /// <summary>
    /// The payments reports: one additional report row per item, filled by the strategy, and an
    /// export header line of the column headers named by the strategy's resource names. The rows
    /// carry the data, so no employees are selected for these reports.
    /// </summary>
    public abstract class ReportStrategyBase : IReportStrategy
    {
        public abstract string[] ColumnHeaderResourceNames { get; }

        public abstract string GetReportName();

        protected abstract void FillInAdditionalReportDataDTO<T>(AdditionalReportDataDTO dto, T item);

        public virtual string GetExportHeaders()
        {
            return GetExportHeadersUsingResources(ColumnHeaderResourceNames);
        }

        public virtual int[] GetReferences<T>(IEnumerable<T> reportItems)
        {
            return null;
        }

        public virtual ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(IEnumerable<T> reportItems)
        {
            var rows = new Collection<AdditionalReportDataDTO>();
            foreach (var item in reportItems)
            {
                var dto = new AdditionalReportDataDTO();
                FillInAdditionalReportDataDTO(dto, item);
                rows.Add(dto);
            }
            return rows;
        }

        /// <summary>
        /// The header texts, comma separated, ending with a line break so the exported rows start
        /// on the next line.
        /// </summary>
        public static string GetExportHeadersUsingResources(IEnumerable<string> headerResourceNames)
        {
            return string.Join(", ", headerResourceNames.Select(ResourceHelper.GetString)) + "\r\n";
        }
    }
}
