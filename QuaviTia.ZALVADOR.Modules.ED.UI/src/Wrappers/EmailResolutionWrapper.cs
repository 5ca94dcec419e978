/*
 * Wraps an EmailResolutionDTO so the user can settle a clashing email address, either by keeping
 * the existing address or by typing a replacement. UseExistingEmail and AmendEmail are kept
 * mutually exclusive: setting one true clears the other, and each change updates the label
 * visibility and IsValid. A caller-supplied duplicate check, taking an address and a reference,
 * feeds IsDuplicateEmail. Validation uses it together with a format check. Initialise records the
 * starting address so that choosing between the options can restore it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.View;
using ED.UI.Helpers;
using ExportDocuments.AppServices.Interfaces.DTOs;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using UK.Payroll.Common.Theme;

namespace ED.UI.Wrappers
{
    public class EmailResolutionWrapper : SelectableWrapperBase<EmailResolutionDTO>
    {
        /// <summary>
        /// Returns true when the address is already in use, given this wrapper's Reference; it
        /// stays null until SetIsDuplicateEmailFunc is called, and the duplicate checks are skipped
        /// while it is null.
        /// </summary>
        private Func<string, int, bool> _getIsDuplicateEmail;
        private string _originalEmailAddress;
        private string _duplicatedEmail;
        private bool _useExistingEmail;
        private bool _amendEmail;
        private Visibility _showEmailLabelVisibility;

        public EmailResolutionWrapper(EmailResolutionDTO dto)
            : base(dto)
        {
        }

        public override void Initialise(IView view)
        {
            base.Initialise(view);
            EnableValidation(true);

            // Captured after base initialisation so the DuplicatedEmail value present at that
            // point becomes the address restored by UseExistingEmail.
            _originalEmailAddress = DuplicatedEmail;
        }

        public string AlternativeEmailOptionRadioButtonText
        {
            get
            {
                return ResourceHelper.GetString("EmailResolution.AlternativeEmailOption.RadioButtonText");
            }
        }

        public void SetIsDuplicateEmailFunc(Func<string, int, bool> func)
        {
            _getIsDuplicateEmail = func;
            // Evaluates the check immediately, so IsDuplicateEmail is current before any edit.
            IsDuplicateEmail = _getIsDuplicateEmail(DuplicatedEmail, Reference);
        }
                
        public override bool IsValid
        {
            get
            {
                // Keeping the existing address is always valid; amending is valid only with a
                // unique, well-formed address. For example, AmendEmail true with an address
                // already used elsewhere gives false.
                return (AmendEmail && ValidateEmailAddress()) || (UseExistingEmail);
            }
            set
            {
                base.IsValid = value;
            }
        }

        public override string IsPropertyValid(string propertyName)
        {
            // Named this way because AmendEmail/DuplibateEmail are linked together to enforce data integrity
            if (propertyName == nameof(AmendEmail) || propertyName == nameof(DuplicatedEmail))
            {
                // The blank check runs first, regardless of which option is chosen.
                if (string.IsNullOrEmpty(DuplicatedEmail))
                {
                    return ResourceHelper.GetString("EmailResolution.EmailAddressMustNotBeBlank.ErrorText");
                }
                else if (_getIsDuplicateEmail != null)
                {
                    // Refreshes IsDuplicateEmail as a side effect, but uniqueness is only an error
                    // while amending.
                    IsDuplicateEmail = _getIsDuplicateEmail(DuplicatedEmail, Reference);

                    if (AmendEmail && IsDuplicateEmail)
                    {
                        return ResourceHelper.GetString("EmailResolution.EmailAddressMustBeUnique.ErrorText");
                    }
                }

                // The format check applies even when UseExistingEmail is chosen.
                if (!EmailHelper.IsValidEmailAddress(DuplicatedEmail))
                {
                    return ResourceHelper.GetString("EmailResolution.EmailAddressNotValid.ErrorText");
                }
            }

            return base.IsPropertyValid(propertyName);
        }

        public int Reference { get; set; }
        public string CurrentEmployeeFullName { get; set; }
        public string ClashingEmployeeFullName { get; set; }
        public List<int> ClashingEmployeeReferences { get; set; }

        [MethodValidation]
        public string DuplicatedEmail
        {
            get { return _duplicatedEmail; }
            set
            {
                Set(() => DuplicatedEmail, ref _duplicatedEmail, value);

                RaisePropertyChanged("IsValid");
                // Every assignment, including the restore done by UseExistingEmail, is pushed back
                // through Save.
                Save();
            }
        }

        public bool UseExistingEmail
        {
            get { return _useExistingEmail; }
            set
            {
                bool valueChanged = Set(() => UseExistingEmail, ref _useExistingEmail, value);

                if (valueChanged)
                {
                    if (_useExistingEmail)
                    {
                        // Clearing AmendEmail here does not recurse back, because AmendEmail only
                        // touches this property when it becomes true.
                        AmendEmail = false;
                    }

                    ShowEmailLabelVisibility = _amendEmail
                        ? Visibility.Collapsed
                        : Visibility.Visible;

                    // Runs on any change of this flag, so switching to amend also resets the typed
                    // address to the original. For example, AmendEmail true clears this flag, and
                    // that clear restores the address.
                    DuplicatedEmail = _originalEmailAddress;
                    RaisePropertyChanged("IsValid");
                }
            }
        }

        [MethodValidation]
        public bool AmendEmail
        {
            get { return _amendEmail; }
            set
            {
                bool valueChanged = Set(() => AmendEmail, ref _amendEmail, value);

                if (valueChanged)
                {
                    if (_amendEmail)
                    {
                        // The recursion ends because Set reports no change once the values agree.
                        UseExistingEmail = false;
                    }

                    // The label is hidden while amending and shown otherwise.
                    ShowEmailLabelVisibility = _amendEmail
                        ? Visibility.Collapsed
                        : Visibility.Visible;

                    RaisePropertyChanged("IsValid");
                    // Re-announces the address so its validation is re-run against the new
                    // AmendEmail state.
                    RaisePropertyChanged("DuplicatedEmail");
                }
            }
        }

        public bool IsDuplicateEmail { get; set; }

        public Visibility ShowEmailLabelVisibility
        {
            get { return _showEmailLabelVisibility; }
            set
            {
                Set(() => ShowEmailLabelVisibility, ref _showEmailLabelVisibility, value);
            }
        }
                
        private bool ValidateEmailAddress()
        {
            if (_getIsDuplicateEmail != null)
            {
                IsDuplicateEmail = _getIsDuplicateEmail(DuplicatedEmail, Reference);
            }

            // Requires AmendEmail, so this never succeeds for the keep-existing option.
            return AmendEmail && !IsDuplicateEmail && EmailHelper.IsValidEmailAddress(DuplicatedEmail);
        }
    }
}
