/*
 * Describes the pension contributions report: its name, its CSV header line, and how report rows
 * become employee references and per-employee extra values. Only EmployeeWrapper rows contribute,
 * and anything else yields nothing.
 */
using Common.UI.Reporting;
using Reporting.AppServices.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GARRADEX.UI.Wrappers;

namespace GARRADEX.UI.Helpers.Reporting
{
    public class PensionContributionsReportStrategy : IReportStrategy
    {
        public const string REPORT_NAME = "pensioncontributions.report";
        /// <summary>
        /// The comma-separated header row ends in CRLF, so data rows can follow it directly.
        /// </summary>
        public const string EXPORT_HEADERS = "Employee Ref, Employee Name, SD Number, Pensionable hours, Tier, Employee Contributions, APCs, Adjust this period, Employer contribution, Total" + "\r\n";    

        public string GetReportName()
        {
            return REPORT_NAME;
        }

        public string GetExportHeaders()
        {
            return EXPORT_HEADERS;
        }

        public int[] GetReferences<T>(IEnumerable<T> reportItems)
        {
            int[] returnVal = new int[] { };
            // This is an exact type match: a sequence typed as object or as a base type returns an
            // empty array even if it holds EmployeeWrapper items.
            if (typeof(T) == typeof(EmployeeWrapper))
            {
                returnVal = reportItems.OfType<EmployeeWrapper>().Select(r => r.Reference).ToArray();
            }

            return returnVal;
        }

        /// <summary>
        /// Yields one DTO per EmployeeWrapper in input order, carrying only its Reference and
        /// AdjustThisPeriod in Value1. An empty input gives an empty collection.
        /// </summary>
        public ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(IEnumerable<T> reportItems)
        {
            var retVal = new Collection<AdditionalReportDataDTO>();
            foreach (var item in reportItems)
            {
                EmployeeWrapper employee = item as EmployeeWrapper;
                if (employee != null)
                {
                    AdditionalReportDataDTO o = new AdditionalReportDataDTO();
                    o.EmployeeReference = employee.Reference;
                    o.Value1 = employee.AdjustThisPeriod;
                    retVal.Add(o);
                }
            }
            return retVal;
        }
    }
}
