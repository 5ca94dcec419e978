/*
 * Supplies the exclusions report's name, CSV header row and per-employee rows to the reporting
 * layer, using only EmployeeExclusionWrapper items and skipping any others. Each row is keyed by
 * employee reference and carries the name and NI number as text. It also carries the exclusion
 * reason twice, as description text and as its numeric enum value.
 */
using AE.UI.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Reporting.AppServices.Interfaces;
using Common.UI.Reporting;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Druid.MVVM.WPF.Helpers;
using System.ComponentModel;

namespace AE.UI.Reporting
{
    public class ExclusionsReportStrategy : IReportStrategy
    {
        #region Properties

        public const string REPORT_NAME = "exclusions.report";
        public const string EXPORT_HEADERS = "Reference, Name, NI Number, Exclusion Reason\r\n";
        private readonly IAppServiceAE _aeService;

        #endregion

        #region Constructors

        public ExclusionsReportStrategy(IAppServiceAE aeService)
        {
            _aeService = aeService;
        }

        #endregion

        #region Public Methods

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
            ObservableCollection<int> references = new ObservableCollection<int>();
            foreach (var item in reportItems)
            {
                // Items of other types add no reference, so the result can be shorter than the
                // input.
                if (item is EmployeeExclusionWrapper)
                {
                    var employeeExclusion = item as EmployeeExclusionWrapper;
                    references.Add(employeeExclusion.Reference);
                }
            }

            return references.ToArray();
        }

        public ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(IEnumerable<T> reportItems)
        {
            var additionalReportData = new Collection<AdditionalReportDataDTO>();

            foreach (var item in reportItems)
            {
                var employeeExclusion = item as EmployeeExclusionWrapper;
                if (employeeExclusion != null)
                {
                    var additionalReportDataDto = new AdditionalReportDataDTO();
                    additionalReportDataDto.EmployeeReference = employeeExclusion.Reference;
                    additionalReportDataDto.Text1 = employeeExclusion.FullName;
                    additionalReportDataDto.Text2 = employeeExclusion.NINumber;
                    // The readable reason comes from the DescriptionAttribute on the enum member,
                    // read through the GetAttribute extension.
                    additionalReportDataDto.Text3 = employeeExclusion.ExclusionReason.GetAttribute<DescriptionAttribute, SDK.API.Interfaces.Enumerations.ExclusionReason>().Description;
                    // The cast stores the enum's underlying integer, giving the report a numeric
                    // reason alongside the text.
                    additionalReportDataDto.Value1 = (int)employeeExclusion.ExclusionReason;

                    additionalReportData.Add(additionalReportDataDto);
                }
            }

            return additionalReportData;
        }

        #endregion
    }
}
