/*
 * Wraps a payment DTO together with the payee wrapper it belongs to, so a payment can reach its
 * payee.
 */
using Payments.AppServices.Interfaces;

namespace SPS.UI.Wrappers
{
    public class AddPaymentsPaymentWrapper : PaymentWrapper
    {
        private readonly AddPaymentsPayeeWrapper _payee;

        public AddPaymentsPaymentWrapper(AddPaymentsPayeeWrapper payee, PaymentDTO dto)
            : base(dto)
        {
            _payee = payee;
        }

        public AddPaymentsPayeeWrapper Payee => _payee;
    }
}
