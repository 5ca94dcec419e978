/*
 * Report strategy for the postponement report, keyed by REPORT_NAME in AEReportStrategyFactory.
 * For each EmployeeWrapper item it records the reference, the postponement reason as description
 * text, three gross amounts and the postponement end date; other item types are skipped. The name
 * and header constants are declared at the end of the class and returned by the two getters.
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
    public class PostponementReportStrategy : IReportStrategy
    {
        public string GetReportName()
        {
            return PostponementReportStrategy.REPORT_NAME;
        }

        public string GetExportHeaders()
        {
            return PostponementReportStrategy.EXPORT_HEADERS;
        }

        /// <summary>
        /// Collects the references of EmployeeWrapper items in enumeration order, keeping
        /// duplicates.
        /// </summary>
        public int[] GetReferences<T>(IEnumerable<T> reportItems)
        {
            ObservableCollection<int> observableCollection = new ObservableCollection<int>();
            
            foreach (T reportItem in reportItems)
            {
                if (reportItem is EmployeeWrapper)
                {
                    EmployeeWrapper employeeWrapper = reportItem as EmployeeWrapper;
                    observableCollection.Add(employeeWrapper.Reference);
                }
            }

            return observableCollection.ToArray<int>();
        }

        public ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(IEnumerable<T> reportItems)
        {
            Collection<AdditionalReportDataDTO> collection = new Collection<AdditionalReportDataDTO>();

            foreach (T reportItem in reportItems)
            {
                EmployeeWrapper employeeWrapper = reportItem as EmployeeWrapper;
                if (employeeWrapper != null)
                {
                    AdditionalReportDataDTO reportDataDto = new AdditionalReportDataDTO();
                    reportDataDto.EmployeeReference = employeeWrapper.Reference;
                    // Text1 holds whatever EnumHelper.GetEnumDescription returns for the reason,
                    // not the enum value itself.
                    reportDataDto.Text1 =
                        EnumHelper.GetEnumDescription(employeeWrapper.PostponementReason);
                    // Each gross figure with no value is written as 0.0. For example, a null
                    // last-period gross alongside 250.0 this period gives Value2 = 0.0 and Value3
                    // = 250.0.
                    reportDataDto.Value1 = !employeeWrapper.PostponementAverageGross.HasValue
                        ? 0.0
                        : employeeWrapper.PostponementAverageGross.Value;
                    reportDataDto.Value2 = !employeeWrapper.PostponementLastPeriodGross.HasValue
                        ? 0.0
                        : employeeWrapper.PostponementLastPeriodGross.Value;
                    reportDataDto.Value3 = !employeeWrapper.PostponementThisPeriodGross.HasValue
                        ? 0.0
                        : employeeWrapper.PostponementThisPeriodGross.Value;
                    // The end date is copied unchanged, with no default substituted.
                    reportDataDto.Date1 = employeeWrapper.PostponementEnd;
                    collection.Add(reportDataDto);
                }
            }

            return collection;
        }

        public const string REPORT_NAME = "Postponement.report";

        /// <summary>
        /// Eight comma-separated column headers, ending in CRLF.
        /// </summary>
        public const string EXPORT_HEADERS =
            "Reference, Employee Name, NI Number, Reason, Average, Last Period, This Period, Postpone To\r\n";
    }
}
