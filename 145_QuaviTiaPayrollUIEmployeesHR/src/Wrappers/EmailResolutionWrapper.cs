using System;
using Prism.Mvvm;
using QuaviTia.Payroll.UI.Employees.HR.Helpers;
using QuaviTia.Payroll.UI.Employees.HR.Model;

namespace QuaviTia.Payroll.UI.Employees.HR.Wrappers
{
    /// <summary>
    /// A row of the e-mail resolution screen: an employee whose address another employee also
    /// holds, with the address the user may correct. The row is valid once its address is in a
    /// valid form and no other employee holds it (asked of the screen through the function it
    /// gives the row).
    /// </summary>
    public class EmailResolutionWrapper : BindableBase
    {
        private string _duplicatedEmail;
        private bool _hasDuplicateEmailAddress = true;
        private Func<string, int, bool> _isDuplicateEmail;

        public EmailResolutionWrapper(EmailResolutionInfo info)
        {
            Reference = info.Reference;
            CurrentEmployeeFullName = info.CurrentEmployeeFullName;
            ClashingEmployeeFullName = info.ClashingEmployeeFullName;
            _duplicatedEmail = info.DuplicatedEmail;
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

        public bool IsValid => EmailHelper.IsValidEmailAddress(DuplicatedEmail) && !HasDuplicateEmailAddress;

        /// <summary>Gives the row the screen's check of whether an address is held by another employee.</summary>
        public void SetIsDuplicateEmailFunc(Func<string, int, bool> isDuplicateEmail)
        {
            _isDuplicateEmail = isDuplicateEmail;
            HasDuplicateEmailAddress = _isDuplicateEmail(DuplicatedEmail, Reference);
        }
    }
}
