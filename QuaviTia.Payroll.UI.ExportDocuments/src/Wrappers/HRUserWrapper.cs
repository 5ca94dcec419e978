using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Presentation;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;
using QuaviTia.Payroll.UI.Common.Wrappers;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;

namespace QuaviTia.Payroll.UI.ExportDocuments.Wrappers
{
    /// <summary>
    /// A user of the online HR service in the manage access rights grid: the address, the status
    /// of the user in the service (to be added, to be deleted, ...), whether the row is selected
    /// and may be deleted, and whether its address is valid and held by no other user.
    /// </summary>
    public class HRUserWrapper : StatefulObject, IEmailWrapper
    {
        private readonly string _uuid;
        private string _emailAddress;
        private HRUserStatus _userStatus;
        private bool _isSelected;
        private bool _canDelete;
        private bool _hasDuplicateEmailAddress;

        public HRUserWrapper(HRUserDTO dto)
        {
            _uuid = dto.UUID;
            _emailAddress = dto.EmailAddress;
            _userStatus = dto.Status;
            Reset();
        }

        public string EmailAddress
        {
            get => _emailAddress;
            set
            {
                if (SetProperty(ref _emailAddress, value))
                {
                    RaisePropertyChanged(nameof(IsValid));
                }
            }
        }

        public HRUserStatus UserStatus
        {
            get => _userStatus;
            set => SetProperty(ref _userStatus, value);
        }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        public bool CanDelete
        {
            get => _canDelete;
            set => SetProperty(ref _canDelete, value);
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

        /// <summary>The address is in a valid form and no other user holds it.</summary>
        public bool IsValid => EmailHelper.IsValidEmailAddress(EmailAddress) && !HasDuplicateEmailAddress;

        public HRUserDTO ToDTO()
        {
            return new HRUserDTO { UUID = _uuid, EmailAddress = EmailAddress, Status = UserStatus };
        }
    }
}
