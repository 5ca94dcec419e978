using System;
using System.Collections.Generic;
using Prism.Mvvm;
using QuaviTia.Payroll.UI.Employees.HR.Helpers;
using QuaviTia.Payroll.UI.Employees.HR.Model;

namespace QuaviTia.Payroll.UI.Employees.HR.Wrappers
{
    /// <summary>
    /// A row of the e-mail resolution screen: an employee whose address another employee also
    /// holds. The user either amends the address (valid once in a valid form and held by no other
    /// employee, as the screen tells through the function it gives the row) or keeps it for this
    /// employee.
    /// </summary>
    public class EmailResolutionWrapper : BindableBase
    {
        private string _duplicatedEmail;
        private bool _hasDuplicateEmailAddress = true;
        private Func<string, int, bool> _isDuplicateEmail;
        private bool _amendEmail = true;
        private bool _useExistingEmail;

        public EmailResolutionWrapper(EmailResolutionInfo info)
        {
            Reference = info.Reference;
            CurrentEmployeeFullName = info.CurrentEmployeeFullName;
            ClashingEmployeeFullName = info.ClashingEmployeeFullName;
            _duplicatedEmail = info.DuplicatedEmail;
            ClashingEmployeeReferences = info.ClashingEmployeeReferences;
        }

        /// <summary>The other employees who hold the address.</summary>
        public List<int> ClashingEmployeeReferences { get; }

        /// <summary>The employee is given another address (the default).</summary>
        public bool AmendEmail
        {
            get => _amendEmail;
            set
            {
                if (SetProperty(ref _amendEmail, value))
                {
                    UseExistingEmail = !value;
                    RaisePropertyChanged(nameof(IsValid));
                }
            }
        }

        /// <summary>
        /// The employee keeps the address, and the clashing employees are no longer registered for
        /// online documents.
        /// </summary>
        public bool UseExistingEmail
        {
            get => _useExistingEmail;
            set
            {
                if (SetProperty(ref _useExistingEmail, value))
                {
                    AmendEmail = !value;
                    RaisePropertyChanged(nameof(IsValid));
                }
            }
        }

        public int Reference { get; }

        public string CurrentEmployeeFullName { get; }

        public string ClashingEmployeeFullName { get; }

        public string DuplicatedEmail
        {
            get => _duplicatedEmail;
            set
            {
                if (SetProperty(ref _duplicatedEmail, value))
                {
                    if (_isDuplicateEmail != null)
                    {
                        HasDuplicateEmailAddress = _isDuplicateEmail(value, Reference);
                    }
                    RaisePropertyChanged(nameof(IsValid));
                }
            }
        }

        public bool HasDuplicateEmailAddress
        {
            get => _hasDuplicateEmailAddress;
            set
            {
                if (SetProperty(ref _hasDuplicateEmailAddress, value))
                {
                    RaisePropertyChanged(nameof(IsValid));
                }
            }
        }

        /// <summary>The row is resolved: the existing address is kept, or the new one is valid and held by no one else.</summary>
        public bool IsValid => UseExistingEmail || (EmailHelper.IsValidEmailAddress(DuplicatedEmail) && !HasDuplicateEmailAddress);

        /// <summary>Gives the row the screen's check of whether an address is held by another employee.</summary>
        public void SetIsDuplicateEmailFunc(Func<string, int, bool> isDuplicateEmail)
        {
            _isDuplicateEmail = isDuplicateEmail;
            HasDuplicateEmailAddress = _isDuplicateEmail(DuplicatedEmail, Reference);
        }
    }
}
