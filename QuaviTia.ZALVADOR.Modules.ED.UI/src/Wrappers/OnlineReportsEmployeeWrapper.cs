/*
 * Selectable employee row for online-report sign-up that validates the edited email address
 * against the opt-in flag. The edited EmailAddress and ReceiveOnlineReports live in fields on the
 * wrapper, while the wrapped DTO keeps the stored values, so validation can warn when an opted-in
 * address differs from the stored one. HasDuplicateEmailAddress and HasInvalidEmailAddress have
 * public setters and are never computed here; they feed both the messages and IsValid. Validation
 * is switched on in Initialise, after the base has set up the view.
 */
using System;
using System.Windows;
using SDK.API.Interfaces.Enumerations;
using Common.UI.Helpers;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using Druid.MVVM.WPF.Validation;
using ED.UI.Helpers;
using ExportDocuments.AppServices.Interfaces;
using Druid.MVVM.WPF.View;
using UK.Payroll.Common.Theme;
using ExportDocuments.AppServices.Interfaces.DTOs;

namespace ED.UI.Wrappers
{
    public class OnlineReportsEmployeeWrapper : SelectableWrapperBase<OnlineReportsEmployeeDTO>
    {
        private bool _receiveOnlineReports;
        private string _emailAddress;
        private bool _hasDuplicateEmailAddress;
        private bool _hasInvalidEmailAddress;

        public OnlineReportsEmployeeWrapper(OnlineReportsEmployeeDTO dto) : base(dto)
        { }

        public int Reference { get; set; }

        public override void Initialise(IView view)
        {
            base.Initialise(view);
            EnableValidation(true);
        }

        /// <summary>
        /// Checks run in order and the first message returned wins. For example, an opted-in
        /// duplicate address reports the uniqueness error even if it is also malformed.
        /// </summary>
        public override string IsPropertyValid(string propertyName)
        {
            // A blank address is an error only for an opted-in employee. For someone not opted in,
            // it falls through every later check to the base result.
            if (propertyName == "EmailAddress" && ReceiveOnlineReports && string.IsNullOrEmpty(EmailAddress))
                return "Email address must not be blank.";
            if(propertyName == "EmailAddress" && !string.IsNullOrEmpty(EmailAddress))
            {
                if (HasDuplicateEmailAddress && ReceiveOnlineReports)
                    return "Email address must be unique.";
                if(!EmailHelper.IsValidEmailAddress(EmailAddress))
                {
                    var errorText = "Email address is not a valid email address";
                    // A malformed address blocks only opted-in employees. Otherwise the same text
                    // comes back with a WARNING: prefix.
                    return ReceiveOnlineReports ? errorText : $"WARNING:{errorText}";
                }
            }
            // Reached only for an address that is well formed and is not an opted-in duplicate, or
            // for a blank address when not opted in, which never matches here.
            if (propertyName == "EmailAddress" && HasEmailAddressChangedForOnlinePayslips)
                return $"WARNING:{ResourceHelper.GetString("EmailAddressChanged")}";
            return base.IsPropertyValid(propertyName);
        }


        /// <summary>
        /// True only when the stored record was already opted in with a non-empty address, the row
        /// is still opted in, and the edited address differs ignoring case. For example, a stored
        /// "ABC" edited to "abc" gives no warning, while "abd" does.
        /// </summary>
        private bool HasEmailAddressChangedForOnlinePayslips =>
            DTO.ReceiveOnlineReports &&
            !string.IsNullOrEmpty(DTO.EmailAddress) &&
            ReceiveOnlineReports
            && string.Compare(DTO.EmailAddress, EmailAddress, StringComparison.OrdinalIgnoreCase) !=
            0;
        
        [MethodValidation]
        public string EmailAddress
        {
            get { return _emailAddress; }
            set { Set(() => EmailAddress, ref _emailAddress, value); }
        }

        public string Forename { get; set; }

        /// <summary>
        /// Joined by a single space, so a missing forename leaves a leading space.
        /// </summary>
        public string FullName => $"{Forename} {Surname}";

        public bool HasDuplicateEmailAddress
        {
            get { return _hasDuplicateEmailAddress; }
            set { Set(() => HasDuplicateEmailAddress, ref _hasDuplicateEmailAddress, value); }
        }

        public bool HasInvalidEmailAddress
        {
            get { return _hasInvalidEmailAddress; }
            set { Set(() => HasInvalidEmailAddress, ref _hasInvalidEmailAddress, value); }
        }

        [MethodValidation]
        public bool ReceiveOnlineReports
        {
            get { return _receiveOnlineReports; }
            set
            {
                Set(() => ReceiveOnlineReports, ref _receiveOnlineReports, value);
                if (!ReceiveOnlineReports) IsValid = true;
                // Both notifications are raised on every assignment, so bindings re-read the email
                // address, whose messages depend on the opt-in flag.
                RaisePropertyChanged(() => IsValid);
                RaisePropertyChanged(() => EmailAddress);
            }
        }

        public string Surname { get; set; }

        public string WorksNumber { get; set; }

        public string Department { get; set; }

        public string CostCentre { get; set; }

        public EmployeePaymentPeriod PayFrequency { get; set; }

        public string PayFrequencyText =>
            EnumDescriptionHelper.GetDescription(typeof(EmployeePaymentPeriod), PayFrequency);

        /// <summary>
        /// Rows that are not opted in are always valid. Opted-in rows are valid only when neither
        /// the duplicate flag nor the invalid flag is set, whatever IsPropertyValid reports.
        /// Assignments are discarded.
        /// </summary>
        public override bool IsValid { get => !ReceiveOnlineReports || (!HasDuplicateEmailAddress && !HasInvalidEmailAddress); set { } }

        public System.DateTime? WorkEndDate { get; set; }
    }
}
