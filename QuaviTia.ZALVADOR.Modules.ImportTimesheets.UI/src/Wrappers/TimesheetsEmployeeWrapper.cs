/*
 * Wraps an employee's online-timesheet settings and validates the email address against them.
 * Whether an address problem counts as an error depends on UseOnlineTimesheets, so changing that
 * flag re-raises IsValid and EmailAddress to make the view re-check the message. The duplicate and
 * invalid flags are set from outside. IsValid reads those flags, while the format check lives in
 * IsPropertyValid.
 */
using System.Text.RegularExpressions;
using Druid.MVVM.WPF.Validation;
using ImportTimesheets.AppServices.Interfaces.DTOs;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;

namespace ImportTimesheets.UI.Wrappers
{
    public class TimesheetsEmployeeWrapper : SelectableWrapperBase<TimesheetsEmployeeDTO>
    {
        private bool _receiveTimesheets;
        private string _emailAddress;
        private bool _hasDuplicateEmailAddress;
        private bool _hasInvalidEmailAddress;
        private bool _isInService;

        public TimesheetsEmployeeWrapper(TimesheetsEmployeeDTO dto)
            : base(dto)
        {
        }

        public override void Initialise(Druid.MVVM.WPF.View.IView view)
        {
            base.Initialise(view);
            EnableValidation(true);
        }

        public override string IsPropertyValid(string propertyName)
        {
            const string warningText = "WARNING:";
            switch (propertyName)
            {
                case "EmailAddress":
                    // A blank address is an error only when online timesheets are used; a
                    // duplicate is likewise reported only in that case.
                    if (UseOnlineTimesheets && string.IsNullOrEmpty(EmailAddress))
                    {
                        return "Email address must not be blank.";
                    }
                    if (!string.IsNullOrEmpty(EmailAddress))
                    {
                        if (HasDuplicateEmailAddress && UseOnlineTimesheets)
                        {
                            return "Email address must be unique.";
                        }

                        var regex = new Regex(@"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?$", RegexOptions.IgnoreCase);

                        if (!regex.IsMatch(EmailAddress))
                        {
                            var executeEverEverTimeSheetsAreEnabled = "Email address is not a valid email address";

                            // When online timesheets are off, a bad format is still reported but
                            // prefixed with the warning text, giving WARNING:Email address is not
                            // a valid email address.
                            if (!UseOnlineTimesheets)
                            {
                                return $"{warningText}{executeEverEverTimeSheetsAreEnabled}";
                            }

                            return executeEverEverTimeSheetsAreEnabled;
                        }
                    }

                    break;
            }

            return base.IsPropertyValid(propertyName);
        }

        public int Reference { get; set; }

        [MethodValidation]
        public string EmailAddress
        {
            get => _emailAddress;
            set => Set(() => EmailAddress, ref _emailAddress, value);
        }

        public string Forename { get; set; }

        public bool HasDuplicateEmailAddress
        {
            get => _hasDuplicateEmailAddress;
            set => Set(() => HasDuplicateEmailAddress, ref _hasDuplicateEmailAddress, value);
        }

        public bool HasInvalidEmailAddress
        {
            get => _hasInvalidEmailAddress;
            set => Set(() => HasInvalidEmailAddress, ref _hasInvalidEmailAddress, value);
        }

        [MethodValidation]
        public bool UseOnlineTimesheets
        {
            get => _receiveTimesheets;
            set
            {
                Set(() => UseOnlineTimesheets, ref _receiveTimesheets, value);

                // With online timesheets off, IsValid reads true whatever the email flags say. The
                // raised EmailAddress change re-runs that property's validation under the new
                // setting.
                if (!UseOnlineTimesheets)
                {
                    IsValid = true;
                }

                RaisePropertyChanged(() => IsValid);
                RaisePropertyChanged(() => EmailAddress);
            }
        }

        public string Surname { get; set; }

        public override bool IsValid
        {
            // True whenever online timesheets are off; otherwise both the duplicate flag and the
            // invalid flag must be clear.
            get => !UseOnlineTimesheets || !HasDuplicateEmailAddress && !HasInvalidEmailAddress;
            set { }
        }

        public bool IsInService
        {
            get => _isInService;
            set
            {
                Set(() => IsInService, ref _isInService, value);
                // NotInService is derived from IsInService, so it is raised alongside it for
                // bindings to refresh.
                RaisePropertyChanged(() => NotInService);
            }
        }

        public bool NotInService => !IsInService;
    }
}
