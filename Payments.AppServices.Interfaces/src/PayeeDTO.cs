#region

using System;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    /// Full payee record. Status and dismissal are kept together in one PayeeStatusDTO so that a
    /// status change can reset the dismissal.
    /// </summary>
    public class PayeeDTO : MatchablePayeeDTO
    {
        /// <summary>
        /// Created lazily by PayeeStatus, so it is never observed as null through the public
        /// members.
        /// </summary>
        private PayeeStatusDTO _payeeStatus;

        /// <summary>
        ///     Creates a valid instance.
        /// </summary>
        public PayeeDTO()
        {
        }

        /// <summary>
        ///     The identifier of the payee
        /// </summary>
        public Guid UUID { get; set; }

        /// <summary>
        ///     Client Reference
        /// </summary>
        public string CRN { get; set; }

        /// <summary>
        ///     Communication from Sage Pay
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        ///     Date of Birth
        /// </summary>
        public DateTime DateOfBirth { get; set; }

        /// <summary>
        ///     Address 1
        /// </summary>
        public string Address1 { get; set; }

        /// <summary>
        ///     Address 2
        /// </summary>
        public string Address2 { get; set; }

        /// <summary>
        ///     Address 3
        /// </summary>
        public string Address3 { get; set; }

        /// <summary>
        ///     Address 4
        /// </summary>
        public string Address4 { get; set; }

        /// <summary>
        ///     City
        /// </summary>
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string Tags { get; set; }

        /// <summary>
        ///     Instance of the PayeeStatus where the initial status is Unknown
        /// </summary>
        public PayeeStatusDTO PayeeStatus
        {
            get
            {
                // Lazy creation gives a new payee status Unknown and not dismissed, with no
                // constructor work.
                if (_payeeStatus == null) _payeeStatus = new PayeeStatusDTO();

                return _payeeStatus;
            }
        }

        /// <summary>
        ///     Get or sets the status. This updates the DismissableStatusDTO that will be created
        /// </summary>
        public CreditorStatus Status
        {
            get => PayeeStatus.Status;
            set
            {
                // Changing to a different status swaps in a fresh status object, so IsDismissed
                // goes back to false and the user is alerted about the new status. Setting the
                // same status keeps the existing dismissal.
                if (value != PayeeStatus.Status) _payeeStatus = new PayeeStatusDTO(value);
            }
        }

        /// <summary>
        ///     Gets or sets whether the user has dismissed the alert for the current status.
        /// </summary>
        public bool IsAlertSuppressed
        {
            get => PayeeStatus.IsDismissed;
            set
            {
                // Writes only when the flag differs; reading PayeeStatus first creates the status
                // object if needed.
                if (value != PayeeStatus.IsDismissed) PayeeStatus.IsDismissed = value;
            }
        }
    }
}
