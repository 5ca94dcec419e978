using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Validate Payment Frequencies response
    /// </summary>
    public class ValidatePaymentFrequenciesResponse : BaseResponse
    {
        /// <summary>
        /// Validation status of Payment Frequencies
        /// </summary>
        public PaymentFrequencyValidationStatus Data { get; set; }
    }
}
