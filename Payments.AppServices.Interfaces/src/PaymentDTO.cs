#region

using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

#endregion

namespace Payments.AppServices.Interfaces
{
    public class PaymentDTO : IDTO
    {
        #region Private members

        /// <summary>
        /// Created lazily through PaymentStatus, as in PayeeDTO.
        /// </summary>
        private PaymentStatusDTO _paymentStatus;

        #endregion

        public IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }

        public IClientIdentifier UID { get; set; }

        /// <summary>
        ///     The identifier of the payment
        /// </summary>
        public Guid UUID { get; set; }

        /// <summary>
        ///     The payee's identifier
        /// </summary>
        public Guid PayeeUUID { get; set; }

        /// <summary>
        ///     The bank account ID
        /// </summary>
        public Guid BankAccountId { get; set; }

        /// <summary>
        ///     The payment batch reference
        /// </summary>
        public string BatchReference { get; set; }

        /// <summary>
        ///     The name to pay.
        /// </summary>
        public string PayeeName { get; set; }

        /// <summary>
        ///     The employee ref number
        /// </summary>
        public int? EmployeeReference { get; set; }

        /// <summary>
        ///     The National Insurance Number
        /// </summary>
        public string NINumber { get; set; }

        /// <summary>
        ///     The accounting period that the payment was generated in
        /// </summary>
        public string TaxPeriod { get; set; }

        /// <summary>
        ///     The account number
        /// </summary>
        public string AccountNumber { get; set; }

        /// <summary>
        ///     The priority of the payee's account
        /// </summary>
        public BankAccountPriority AccountPriority { get; set; }

        /// <summary>
        ///     The sort code
        /// </summary>
        public string SortCode { get; set; }

        /// <summary>
        ///     The IBAN
        /// </summary>
        public string IBAN { get; set; }

        /// <summary>
        ///     The BIC, looks like BARCGB2L
        /// </summary>
        public string BIC { get; set; }

        /// <summary>
        ///     The date to be paid
        /// </summary>
        public DateTime? DateToBePaid { get; set; }

        /// <summary>
        ///     The submitted date
        /// </summary>
        public DateTime? SubmittedDate { get; set; }

        /// <summary>
        ///     The authorised date
        /// </summary>
        public DateTime? AuthorisedDate { get; set; }

        /// <summary>
        ///     The completed date
        /// </summary>
        public DateTime? CompletedDate { get; set; }

        /// <summary>
        ///     Communication from Sage Pay
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        ///     The amount to pay
        /// </summary>
        public double? Amount { get; set; }

        public string Tags { get; set; }

        /// <summary>
        ///     Instance of the PayeeStatus where the initial status is Unknown
        /// </summary>
        public PaymentStatusDTO PaymentStatus
        {
            get
            {
                // A payment with no status set reports Unknown and not dismissed.
                if (_paymentStatus == null) _paymentStatus = new PaymentStatusDTO();

                return _paymentStatus;
            }
        }

        /// <summary>
        ///     Get or sets the status. This updates the DismissableStatus DTO that will be created
        /// </summary>
        public TransactionStatus Status
        {
            get => PaymentStatus.Status;
            set
            {
                // A different status replaces the status object, clearing any dismissal; the same
                // status keeps it.
                if (value != PaymentStatus.Status) _paymentStatus = new PaymentStatusDTO(value);
            }
        }

        /// <summary>
        ///     Gets or sets whether the user has dismissed the alert for the current status.
        /// </summary>
        public bool IsAlertSuppressed
        {
            get => PaymentStatus.IsDismissed;
            set
            {
                // Makes sure the status object exists before the flag is written, the same as
                // going through PaymentStatus.
                if (_paymentStatus == null) _paymentStatus = new PaymentStatusDTO();
                //only update if we're changing our mind.
                if (_paymentStatus.IsDismissed != value) _paymentStatus.IsDismissed = value;
            }
        }
    }
}
