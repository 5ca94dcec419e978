#region

using System;
using SDK.API.Interfaces.Enumerations;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    /// Status update for a payment as returned by the payment service, matched to local payments by
    /// UUID.
    /// </summary>
    public class SipsPaymentDTO
    {
        /// <summary>
        ///     The identifier of the payment
        /// </summary>
        public Guid UUID { get; set; }

        /// <summary>
        ///     The status returned by SIPS.
        /// </summary>
        public TransactionStatus Status { get; set; }

        /// <summary>
        ///     Communication from Sage Pay
        /// </summary>
        public string Message { get; set; }

        public string Tags { get; set; }
    }
}
