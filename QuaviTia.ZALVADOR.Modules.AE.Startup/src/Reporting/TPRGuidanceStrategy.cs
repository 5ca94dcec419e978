using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Common.UI.Reporting;
using Reporting.AppServices.Interfaces;

namespace AE.HillValley.Reporting
{
    /// <summary>
    /// The record of the advice the pensions regulator gave: a company report with no employees,
    /// whose items are the advice texts.
    /// </summary>
    public class TPRGuidanceStrategy : IReportStrategy
    {
        public const string REPORT_NAME = "tprguidance.report";

        public string GetReportName()
        {
            return REPORT_NAME;
        }

        public string GetExportHeaders()
        {
            return "Advice\r\n";
        }

        public int[] GetReferences<T>(IEnumerable<T> reportItems)
        {
            return new int[0];
        }

        public ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(IEnumerable<T> reportItems)
        {
            return new Collection<AdditionalReportDataDTO>(reportItems.OfType<string>().Select(advice => new AdditionalReportDataDTO { Text1 = advice }).ToList());
        }
    }
}
