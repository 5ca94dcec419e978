/*
 * Selectable payslip summary row whose display name comes from the wrapped DTO, while the pay
 * figures and period are set separately on the wrapper.
 */
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using ExportDocuments.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces.Enumerations;

namespace ED.UI.Wrappers
{
    public class PayslipSummaryWrapper : SelectableWrapperBase<PayslipSummaryDTO>
    {
        public PayslipSummaryWrapper(PayslipSummaryDTO dto)
          : base(dto)
        {
        }

        /// <summary>
        /// Read from the DTO on every access and joined by one space.
        /// </summary>
        public string FullName => $"{DTO.Forename} {DTO.Surname}";
        public double GrossPay { get; set; }
        public double NetPay { get; set; }
        public EmployeePaymentPeriod PaymentPeriod { get; set; }
    }
}
