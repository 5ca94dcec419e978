/*
 * Wraps a PaymentDTO as a selectable view model for payment lists, with change notification on
 * every settable property. Each setter stores its value in the matching backing field through Set,
 * which raises the property change. A few read-only properties are recomputed on every read from
 * those values: enum descriptions, combined bank-detail text and whether the payment can be
 * dismissed. Selection eligibility joins the restriction flag with dismissability, so
 * IsAlertSuppressed, Status and SelectionRestricted together decide whether a row may be selected.
 */
using System;
using System.Collections.Generic;
using Payments.AppServices.Interfaces;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using SDK.API.Interfaces.Enumerations;
using Druid.MVVM.WPF.Helpers;
using Common.UI.Helpers;

namespace SPS.UI.Wrappers
{
    public class PaymentWrapper : SelectableWrapperBase<PaymentDTO>
    {
        private String _accountNumber;
        private double _amount;
        private DateTime _authorisedDate;
        private String _batchReference;
        private String _BIC;
        private DateTime? _completedDate;
        private DateTime? _dateToBePaid;
        private Int32? _employeeReference;
        private String _IBAN;
        private String _message;
        private String _NINumber;
        private String _payeeName;
        private Guid _payeeUUID;
        private String _sortCode;
        private TransactionStatus _status;
        private DateTime _submittedDate;
        private BankAccountPriority _accountPriority;
        private String _taxPeriod;
        private Boolean _isAlertSuppressed;
        private Guid _bankAccountId;
        /// <summary>
        /// Read directly by IsSelectionAllowed rather than through the SelectionRestricted
        /// property.
        /// </summary>
        private bool _selectionRestricted;

        /// <summary>
        /// Only hands the DTO to the base class, so every field declared here keeps its default
        /// until its setter is called.
        /// </summary>
        public PaymentWrapper(PaymentDTO payment) : base(payment)
        {
        }
       
        public String AccountNumber
        {
            get { return _accountNumber; }
            set { Set(() => AccountNumber, ref _accountNumber, value); }
        }

        public BankAccountPriority AccountPriority
        {
            get { return _accountPriority; }
            set { Set(() => AccountPriority, ref _accountPriority, value); }
        }

        /// <summary>
        /// Has no backing field; each read converts the current AccountPriority through EnumHelper.
        /// </summary>
        public String AccountPriorityDescription
        {
            get { return EnumHelper.GetEnumDescription(AccountPriority); }
        }
        public double Amount
        {
            get { return _amount; }
            set { Set(() => Amount, ref _amount, value); }
        }
        public DateTime AuthorisedDate
        {
            get { return _authorisedDate; }
            set { Set(() => AuthorisedDate, ref _authorisedDate, value); }
        }
        public String BatchReference
        {
            get { return _batchReference; }
            set { Set(() => BatchReference, ref _batchReference, value); }
        }
        public String BIC
        {
            get { return _BIC; }
            set { Set(() => BIC, ref _BIC, value); }
        }
        public DateTime? CompletedDate
        {
            get { return _completedDate; }
            set { Set(() => CompletedDate, ref _completedDate, value); }
        }
        public DateTime? DateToBePaid
        {
            get { return _dateToBePaid; }
            set { Set(() => DateToBePaid, ref _dateToBePaid, value); }
        }
        public Int32? EmployeeReference
        {
            get { return _employeeReference; }
            set { Set(() => EmployeeReference, ref _employeeReference, value); }
        }
        public String IBAN
        {
            get { return _IBAN; }
            set { Set(() => IBAN, ref _IBAN, value); }
        }

        public String Message
        {
            get { return _message; }
            set { Set(() => Message, ref _message, value); }
        }
        public String NINumber
        {
            get { return _NINumber; }
            set { Set(() => NINumber, ref _NINumber, value); }
        }
        public String PayeeName
        {
            get { return _payeeName; }
            set { Set(() => PayeeName, ref _payeeName, value); }
        }

        [ExcludeFromTextSearch]
        public Guid PayeeUUID
        {
            get { return _payeeUUID; }
            set { Set(() => PayeeUUID, ref _payeeUUID, value); }
        }
        public String SortCode
        {
            get { return _sortCode; }
            set { Set(() => SortCode, ref _sortCode, value); }
        }

        /// <summary>
        /// Returns a new one-element list on every read. The line break is added only when BIC is
        /// non-empty, so BIC "X" with IBAN "Y" gives "X", newline, "Y", while a null BIC gives just
        /// "Y" and both null give an empty string.
        /// </summary>
        public List<String> BICIBAN
        {
            get { return new List<string>() { $"{(BIC ?? string.Empty)}{(String.IsNullOrEmpty(BIC) ? string.Empty : System.Environment.NewLine)}{(IBAN ?? string.Empty)}" }; }
        }

        /// <summary>
        /// Follows the same pattern as BICIBAN. A null SortCode or AccountNumber interpolates as
        /// empty, and the break appears only after a non-empty SortCode.
        /// </summary>
        public List<String> SortCodeAccountNumber
        {
            get { return new List<string>() { $"{SortCode}{(String.IsNullOrEmpty(SortCode) ? string.Empty : System.Environment.NewLine)}{AccountNumber}" }; }
        }

        public TransactionStatus Status
        {
            get { return _status; }
            set { Set(() => Status, ref _status, value); }
        }

        /// <summary>
        /// Recomputed from Status on each read, in the same way as AccountPriorityDescription.
        /// </summary>
        public String StatusDescription
        {
            get { return EnumHelper.GetEnumDescription(Status); }
        }

        public DateTime SubmittedDate
        {
            get { return _submittedDate; }
            set { Set(() => SubmittedDate, ref _submittedDate, value); }
        }

        public String TaxPeriod
        {
            get { return _taxPeriod; }
            set { Set(() => TaxPeriod, ref _taxPeriod, value); }
        }

        public Guid BankAccountId
        {
            get { return _bankAccountId; }
            set { Set(() => BankAccountId, ref _bankAccountId, value); }
        }

        public Boolean IsAlertSuppressed
        {
            get { return _isAlertSuppressed; }
            set
            {
                // IsDismissable depends on this flag, so its change is raised too, but only when
                // Set reports that the stored value actually changed.
                if (Set(() => IsAlertSuppressed, ref _isAlertSuppressed, value))
                {
                    RaisePropertyChanged(() => IsDismissable);
                }
            }
        }

        public Boolean IsDismissable
        {
            // True only when the alert is not suppressed and Status is one of FailedTier1,
            // Rejected, FailedTier2 or Query. Any other status, or a suppressed alert, gives
            // false.
            get { return !IsAlertSuppressed && (Status == TransactionStatus.FailedTier1 || Status == TransactionStatus.Rejected || Status == TransactionStatus.FailedTier2 || Status == TransactionStatus.Query); }
        }

        public bool SelectionRestricted
        {
            get { return _selectionRestricted; }
            set { Set(() => SelectionRestricted, ref _selectionRestricted, value); }
        }

        /// <summary>
        /// An unrestricted payment can always be selected, and a restricted one only while it is
        /// dismissable. For example, a restricted Rejected payment is selectable until
        /// IsAlertSuppressed becomes true, after which it is not.
        /// </summary>
        public override bool IsSelectionAllowed => !_selectionRestricted || IsDismissable;
    }

    /// <summary>
    /// Closes the generic MatchablePayeeWrapper over MatchablePayeeDTO and adds nothing beyond
    /// passing the DTO to the base constructor.
    /// </summary>
    public class MatchablePayeeWrapper : MatchablePayeeWrapper<MatchablePayeeDTO>
    { 
        public MatchablePayeeWrapper(MatchablePayeeDTO dto) : base(dto)
        {
        }
    }
}
