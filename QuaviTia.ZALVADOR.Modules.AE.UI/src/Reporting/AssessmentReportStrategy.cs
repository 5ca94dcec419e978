/*
 * Supplies the assessment report's name, CSV header row and per-employee figures to the reporting
 * layer. Both list methods ignore items that are not EmployeeWrapper and keep the order in which
 * the items are enumerated. Each employee's figures go into the generic Value, Bool and Text slots
 * of an AdditionalReportDataDTO. The grouping text depends on the group-by setting, which is read
 * once per call.
 */
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Reporting.AppServices.Interfaces;
using Common.UI.Reporting;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Druid.MVVM.WPF.Helpers;

namespace AE.UI.Reporting
{
    public class AssessmentReportStrategy : IReportStrategy
    {
        #region Properties

        public const string REPORT_NAME = "assessment.report";
        public const string EXPORT_HEADERS = "Reference, Name, NI Number, Group, Type, Status, Scheme, Employer, Employee, Refund, Total\r\n";
        private readonly IAppServiceAE _aeService;

        #endregion

        #region Constructors

        public AssessmentReportStrategy(IAppServiceAE aeService)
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
            // Items of other types are skipped, and references keep their input order.
            ObservableCollection<int> references = new ObservableCollection<int>();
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
            //Get the grouping criteria options form settings.
            var groupEmployeeOption = _aeService.SettingsOperations.GetGroupEmployeesBy().Data;

            var additionalReportData = new Collection<AdditionalReportDataDTO>();

            foreach (var item in reportItems)
            {
                var employee = item as EmployeeWrapper;
                if (employee != null)
                {
                    var refund = 0.0;
                    var additionalReportDataDto = new AdditionalReportDataDTO();
                    additionalReportDataDto.EmployeeReference = employee.Reference;
                    // Refund adds up the magnitudes of any negative employer and employee amounts,
                    // and null counts as zero. Employer -5.0 and employee 3.0 give refund 5.0,
                    // Value2 0.0 and Value4 3.0, so a negative amount shows only in the refund,
                    // never in the positive amount slots.
                    refund = ((employee.PensionEmployerAmount ?? 0.0) < 0.0 ? (employee.PensionEmployerAmount ?? 0.0) * -1 : 0.0) + ((employee.PensionEmployeeAmount ?? 0.0) < 0.0 ? (employee.PensionEmployeeAmount ?? 0.0) * -1 : 0.0);

                    additionalReportDataDto.Value1 = employee.PensionEmployerContribution ?? 0.0;
                    additionalReportDataDto.Value2 = (employee.PensionEmployerAmount ?? 0.0) > 0.0 ? (employee.PensionEmployerAmount ?? 0.0) : 0.0;
                    additionalReportDataDto.Value3 = employee.PensionEmployeeContribution ?? 0.0;
                    additionalReportDataDto.Value4 = (employee.PensionEmployeeAmount ?? 0.0) > 0.0 ? (employee.PensionEmployeeAmount ?? 0.0) : 0.0;
                    additionalReportDataDto.Value5 = refund;
                    // Bool1 and Bool2 are true only when the employer's or the employee's
                    // contribution type is Amount.
                    additionalReportDataDto.Bool1 = employee.PensionEmployerContributionType == PensionContributionType.Amount;
                    additionalReportDataDto.Bool2 = employee.PensionEmployeeContributionType == PensionContributionType.Amount;

                    // With GroupEmployeeOption.None, Text1 is left unset. CostCentre uses the cost
                    // centre description, and any other option uses the department description.
                    if (groupEmployeeOption != GroupEmployeeOption.None)
                    {
                        additionalReportDataDto.Text1 = groupEmployeeOption == GroupEmployeeOption.CostCentre ? employee.CostCentreDescription : employee.DepartmentDescription;
                    }

                    additionalReportDataDto.Text2 = employee.AEType.ToString();
                    // A pending opt-in is reported with the OptIn status text.
                    if (employee.AEStatus == AutoEnrolmentStatus.OptInPending)
                    {
                        additionalReportDataDto.Text3 = AutoEnrolmentStatus.OptIn.ToString();
                    }
                    else
                    {
                        additionalReportDataDto.Text3 = employee.AEStatus.ToString();
                    }
                    // An employee with no scheme gets an empty string, not null.
                    additionalReportDataDto.Text4 = employee.PensionScheme == null ? string.Empty : employee.PensionScheme.PensionDescription;

                    additionalReportData.Add(additionalReportDataDto);
                }
            }

            return additionalReportData;
        }

        #endregion
    }
}
