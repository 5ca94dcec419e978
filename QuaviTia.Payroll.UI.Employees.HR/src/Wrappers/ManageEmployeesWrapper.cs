/*
 * Wraps one employee's online-documents record for editing and keeps the email address validated.
 * Setting EmailAddress, HasDuplicateEmailAddress or RegisteredForOnlineDocuments reruns
 * ValidateEmail when SetProperty reports a change. ValidateEmail rebuilds a message list, which
 * GetErrors exposes for EmailAddress and from which ValidationError shows one message. HasErrors
 * is raised only for registered employees, and ToDto copies the fields back into a new DTO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Sage.DesignSystem.Theme;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.Wrappers;
using QuaviTia.Payroll.UI.Employees.HR.Helpers;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR.Wrappers
{
    public class ManageEmployeesWrapper : StatefulObject, IEmailWrapper, INotifyDataErrorInfo
    {
        public Guid Uuid { get; }
        public int Reference { get; set; }
        public string Title { get; set; }
        public string Initials { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string WorksNumber { get; set; }
        public DateTime? WorkEndDate { get; set; }
        /// <summary>
        /// Static, so one collection is shared by every instance of the wrapper.
        /// </summary>
        public static ObservableCollection<ManageEmployeesWrapper> EmployeesCollection { get; set; }
        /// <summary>
        /// Shows the first message in the list, or null when the list is empty; a duplicate address
        /// that also fails the format check shows the not-unique message.
        /// </summary>
        public string ValidationError => _validationErrors.FirstOrDefault();

        private readonly IList<string> _validationErrors = new List<string>();

        private string _emailAddress;
        public string EmailAddress
        {
            get => _emailAddress;
            set
            {
                if (SetProperty(ref _emailAddress, value))
                {
                    ValidateEmail();
                }
            }
        }

        private bool _hasDuplicateEmailAddress;
        public bool HasDuplicateEmailAddress
        {
            get => _hasDuplicateEmailAddress;
            set
            {
                // Also passes a callback that raises a change for ErrorType, as the registered
                // setter does; revalidation follows only when the value changed.
                if (SetProperty(ref _hasDuplicateEmailAddress, value, () => RaisePropertyChanged(nameof(ErrorType))))
                {
                    ValidateEmail();
                }
            }
        }

        private bool _registeredForOnlineDocuments;
        public bool RegisteredForOnlineDocuments
        {
            get => _registeredForOnlineDocuments;
            set
            {
                if (SetProperty(ref _registeredForOnlineDocuments, value, () => RaisePropertyChanged(nameof(ErrorType))))
                {
                    ValidateEmail();
                }
            }
        }

        /// <summary>
        /// Depends only on registration, not on whether any message exists: a registered employee
        /// gets the error tooltip state and any other employee gets the default.
        /// </summary>
        public ToolTipProperties.ToolTipState ErrorType => RegisteredForOnlineDocuments
            ? ToolTipProperties.ToolTipState.ERROR
            : ToolTipProperties.ToolTipState.DEFAULT;

        private bool _hasErrors;
        public bool HasErrors
        {
            get => _hasErrors;
            set
            {
                if (SetProperty(ref _hasErrors, value))
                {
                    RaisePropertyChanged(nameof(ValidationError));
                }
            }
        }

        public ManageEmployeesWrapper(EmployeeToManageForOnlineDocumentsDTO dto)
        {
            Uuid = dto.Uuid;
            Reference = dto.Reference;
            Title = dto.Title;
            Initials = dto.Initials;
            Forename = dto.Forename;
            Surname = dto.Surname;
            DateOfBirth = dto.DateOfBirth;
            WorksNumber = dto.WorksNumber;
            // EmailAddress is set before RegisteredForOnlineDocuments, so this first validation
            // sees the flag as false and leaves HasErrors false. Setting the flag to true next
            // validates again and raises HasErrors if messages exist.
            EmailAddress = dto.EmailAddress;
            RegisteredForOnlineDocuments = dto.RegisteredForOnlineDocuments;
            WorkEndDate = dto.WorkEndDate;
        }

        public EmployeeToManageForOnlineDocumentsDTO ToDto()
        {
            return new EmployeeToManageForOnlineDocumentsDTO
            {
                Uuid = Uuid,
                Reference = Reference,
                Title = Title,
                Initials = Initials,
                Forename = Forename,
                Surname = Surname,
                DateOfBirth = DateOfBirth,
                WorksNumber = WorksNumber,
                EmailAddress = EmailAddress,
                RegisteredForOnlineDocuments = RegisteredForOnlineDocuments,
                WorkEndDate = WorkEndDate
            };
        }

        public IEnumerable GetErrors(string propertyName)
        {
            // Returns the live message list, whatever HasErrors is; this is the same instance
            // ValidateEmail clears and refills. Any other property gets a new empty list.
            return propertyName == nameof(EmailAddress) ? _validationErrors : new List<string>();
        }

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        internal void ValidateEmail()
        {
            _validationErrors.Clear();

            // A null or empty address yields only the not-blank message; the duplicate and format
            // checks run only on a non-empty address, and both can add a message.
            if (string.IsNullOrEmpty(EmailAddress))
            {
                _validationErrors.Add(ResourceHelper.GetString("Email.NotBlank"));
            }

            if (!string.IsNullOrEmpty(EmailAddress))
            {
                if (HasDuplicateEmailAddress)
                {
                    _validationErrors.Add(ResourceHelper.GetString("Email.NotUnique"));
                }

                if (!EmailHelper.IsValidEmailAddress(EmailAddress))
                {
                    _validationErrors.Add(ResourceHelper.GetString("Email.NotValid"));
                }
            }

            // An unregistered employee with a blank address keeps its message in the list, but
            // HasErrors stays false.
            HasErrors = RegisteredForOnlineDocuments && _validationErrors.Any();

            // Raised here as well because the HasErrors setter notifies only on change, and the
            // messages can change while HasErrors stays true.
            RaisePropertyChanged(nameof(ValidationError));
            OnErrorsChanged(nameof(EmailAddress));
        }

        private void OnErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }
    }
}
