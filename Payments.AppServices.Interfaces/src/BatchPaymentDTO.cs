/*
 * Groups payments in two ways: a batch with a reference, an optional id, a creation date and its
 * payments, and a single payee paired with that payee's payments.
 */
#region

using System;
using System.Collections.Generic;
using SDK.API.Interfaces;

#endregion

namespace Payments.AppServices.Interfaces
{
    public class BatchPaymentDTO : IDTO
    {
        public IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }

        public IClientIdentifier UID { get; set; }

        public BatchPaymentDTO()
        {
            // Starts with an empty list so payments can be added without a null check, though the
            // setter can still replace it.
            Payments = new List<PaymentDTO>();
        }

        public string Reference { get; set; }

        public int? Id { get; set; }

        public ICollection<PaymentDTO> Payments { get; set; }

        public DateTime CreatedDate { get; set; }
    }

    public class PayeePaymentsDTO
    {
        public PayeePaymentsDTO(PayeeDTO payee, IEnumerable<PaymentDTO> payments)
        {
            Payee = payee;
            Payments = payments;
        }

        public PayeeDTO Payee { get; set; }
        public IEnumerable<PaymentDTO> Payments { get; set; }
    }
}
