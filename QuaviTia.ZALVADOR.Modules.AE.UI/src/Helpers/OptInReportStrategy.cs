/*
 * Report strategy for the opt-in report, registered in AEReportStrategyFactory under REPORT_NAME.
 * It pulls employee references and per-employee opt-in details out of report items. Both methods
 * skip items that are not EmployeeWrapper, so those items appear in neither the references nor the
 * extra data.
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
    public class OptInReportStrategy : IReportStrategy
    {
        public const string REPORT_NAME = "opt in.report";

        /// <summary>
        /// Five comma-separated column headers for export, on one line ending in CRLF.
        /// </summary>
        public const string EXPORT_HEADERS =
            "Reference, Employee Name, NI Number, Request Received, Pension Scheme\r\n";

        public string GetReportName()
        {
            return REPORT_NAME;
        }

        public string GetExportHeaders()
        {
            return EXPORT_HEADERS;
        }

        /// <summary>
        /// References come back in enumeration order, and duplicates are kept.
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
                    // Opt-in values go into the generic Date1, Text1 and Text2 slots of the shared
                    // DTO.
                    var dto = new AdditionalReportDataDTO();
                    dto.EmployeeReference = employee.Reference;
                    dto.Date1 = employee.OptInRequestReceived;
                    dto.Text1 = employee.OptInAttachmentDescription;
                    // An employee with no pension scheme gets an empty string rather than null.
                    dto.Text2 = employee.PensionScheme == null ? string.Empty : employee.PensionScheme.PensionDescription;

                    data.Add(dto);
                }
            }

            return data;
        }
    }
}
