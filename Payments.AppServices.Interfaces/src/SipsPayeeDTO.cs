#region

using System;
using SDK.API.Interfaces.Enumerations;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    /// Payee as returned by the payment service, used to update local payees; it has no dismissal
    /// state.
    /// </summary>
    public class SipsPayeeDTO : MatchablePayeeDTO
    {
        /// <summary>
        ///     The identifier of the payee
        /// </summary>
        public Guid UUID { get; set; }

        /// <summary>
        ///     The status returned by SIPS.
        /// </summary>
        /// <remarks>As this is coming from SIPS '',New'',''Approved/''InReview','Refused', ''Deleted" would simply map to CreditorStatus enum</remarks>
        public CreditorStatus Status { get; set; }

        /// <summary>
        ///     Communication from Sage Pay
        /// </summary>
        public string Message { get; set; }

        public string Tags { get; set; }

        /// <summary>
        /// Carried as received from the service; nothing here computes or checks it.
        /// </summary>
        public string CheckSum { get; set; }
    }
}
