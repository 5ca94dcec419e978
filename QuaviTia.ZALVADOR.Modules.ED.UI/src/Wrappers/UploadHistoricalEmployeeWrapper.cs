/*
 * Selectable row describing an employee for historical payslip upload. Every property is a plain
 * auto-property that does not read the wrapped DTO, so each value stays at its default until
 * assigned, and none of them raise change notifications.
 */
using ExportDocuments.AppServices.Interfaces.DTOs;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using SDK.API.Interfaces.Enumerations;

namespace ED.UI.Wrappers
{
    public class UploadHistoricalEmployeeWrapper : SelectableWrapperBase<HistoricalPayslipsEmployeeDTO>
    {
        public UploadHistoricalEmployeeWrapper(HistoricalPayslipsEmployeeDTO dto)
            : base(dto)
        {
        }
        
        public int Reference { get; set; }
        
        public string PayrollID { get; set; }
        
        public string WorkNumber { get; set; }
        
        public string FullName { get; set; }

        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        public string Department { get; set; }

        public string CostCentre { get; set; }

        public string PersonalEmail { get; set; }

        /// <summary>
        /// This flag and OnlineReportsEmail are stored independently; nothing here ties the email
        /// to the flag.
        /// </summary>
        public bool UseOnlineReports { get; set; }

        public string OnlineReportsEmail { get; set; }

        /// <summary>
        /// A plain count with no range check, so zero or negative values are accepted.
        /// </summary>
        public int NumberOfPayslips { get; set; }

        /// <summary>
        /// This flag and IsHistoricalLeaver are independent, and nothing here stops both from being
        /// true.
        /// </summary>
        public bool IsCurrentYearLeaver { get; set; }

        public bool IsHistoricalLeaver { get; set; }

        public bool IsOnHold { get; set; }
    }
}
