/*
 * Pension-area alert whose message is fixed text, so every instance shows the same wording.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Alert
{
    public class TransferPaymentDTO : BaseAlertDTO
    {
        public TransferPaymentDTO() 
        {
            Area = RelatedArea.Pension;
        }

        /// <summary>
        /// Replaces the base message, and "\n\n" puts a blank line between the two sentences.
        /// </summary>
        public override string Message =>
            "To ensure you pay the correct amount to the relevant pension provider, you should review your payment schedule.\n\n" +
            "To do this, for Ledgerwell Payroll > Review Pension Payments or for Instant Payroll, Pay Employees > Print payroll reports > Employee Processing History.";
    }
}
