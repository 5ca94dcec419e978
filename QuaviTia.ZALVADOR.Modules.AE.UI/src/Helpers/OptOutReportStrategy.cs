/*
 * Report strategy for the opt-out report, keyed by REPORT_NAME in AEReportStrategyFactory. It
 * follows the same pattern as the opt-in strategy, but for each EmployeeWrapper item it fills the
 * additional data with the opt-out request date, ending flag, refund flags, refund amount and
 * status text. Items of other types are skipped.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AECommon.Wrappers;
using Common.UI.Reporting;
using Druid.MVVM.WPF.Helpers;
using Reporting.AppServices.Interfaces;

namespace AE.UI.Helpers
{
    public class OptOutReportStrategy : IReportStrategy
    {
        public const string REPORT_NAME = "opt out.report";

        /// <summary>
        /// Nine comma-separated export headers on one line ending in CRLF.
        /// </summary>
        public const string EXPORT_HEADERS =
            "Reference, Employee Name, NI Number, Extended, Request Received, Status, Refund, Provider Paid, Employee Refund\r\n";

        public string GetReportName()
        {
            return REPORT_NAME;
        }

        public string GetExportHeaders()
        {
            return EXPORT_HEADERS;
        }

        /// <summary>
        /// Items that are not employees are skipped; order and duplicates are kept.
        /// </summary>
        public int[] GetReferences<T>(IEnumerable<T> reportItems)
        {
            var references = new ObservableCollection<int>();

            foreach (var item in reportItems)
            {
                if (item is EmployeeWrapper)
                {
                    var employee = item as EmployeeWrapper;
                    references.Add(employee.Reference);
                }
            }

            return references.ToArray();
        }

        public ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(IEnumerable<T> reportItems)
        {
            var data = new Collection<AdditionalReportDataDTO>();

            foreach (var item in reportItems)
            {
                var employee = item as EmployeeWrapper;
                if (employee != null)
                {
                    var dto = new AdditionalReportDataDTO();
                    dto.EmployeeReference = employee.Reference;
                    dto.Date1 = employee.OptOutRequestReceived;
                    dto.Bool1 = employee.OptOutEnding;
                    // Bool2 is true if either the employer or the provider refunds, while Bool3
                    // reflects the provider alone. For example, an employer-only refund gives
                    // Bool2 = true and Bool3 = false.
                    dto.Bool2 = employee.OptOutRefundFromEmployer || employee.OptOutRefundFromProvider;
                    dto.Bool3 = employee.OptOutRefundFromProvider;
                    // A missing refund amount is written as 0.
                    dto.Value1 = employee.OptOutRefund.GetValueOrDefault();
                    dto.Text1 = employee.OptOutStatusDescription;

                    data.Add(dto);
                }
            }

            return data;
        }
    }
}
