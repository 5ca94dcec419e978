/*
 * Selectable row for an online-services user whose email address must be present, unique and well
 * formed. Validation is off from construction until Initialise runs, after the base has set up the
 * view. HasDuplicateEmailAddress is not computed here; it has a public setter and feeds both the
 * uniqueness message and IsValid.
 */
using ED.UI.Helpers;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.View;
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Interfaces.Enums;

namespace ED.UI.Wrappers
{
    public class OnlineServicesAccessRightsWrapper : SelectableWrapperBase<OnlineServicesAccessRightsDTO>
    {
        private string _emailAddress;
        private bool _canDelete;
        private bool _hasDuplicateEmailAddress;
        public OnlineServicesAccessRightsWrapper(OnlineServicesAccessRightsDTO dto)
          : base(dto)
        {
          EnableValidation(false);
        }
        
        public override void Initialise(IView view)
        {
            base.Initialise(view);
            EnableValidation(true);
        }

        public override string IsPropertyValid(string propertyName)
        {
            // Every message here is a blocking error with no WARNING: variant. The checks run as
            // blank first, then duplicate, then format, and the first match is returned.
            if (propertyName == "EmailAddress" && string.IsNullOrEmpty(EmailAddress))
                return "Email address must not be blank.";
            if (propertyName == "EmailAddress" && !string.IsNullOrEmpty(EmailAddress))
            {
                if (HasDuplicateEmailAddress)
                    return "Email address must be unique.";
                if (!EmailHelper.IsValidEmailAddress(EmailAddress))
                    return "Email address is not a valid email address";
            }
            return base.IsPropertyValid(propertyName);
        }

        [MethodValidation]
        public string EmailAddress
        {
            get => _emailAddress;
            set => Set(() => EmailAddress, ref _emailAddress, value);
        }

        public bool CanDelete
        {
            get => _canDelete;
            set => Set(() => CanDelete, ref _canDelete, value);
        }

        public bool HasDuplicateEmailAddress
        {
            get => _hasDuplicateEmailAddress;
            set => Set(() => HasDuplicateEmailAddress, ref _hasDuplicateEmailAddress, value);
        }

        public override bool IsValid
        {
            // Adds the duplicate flag on top of the base validity, so a row flagged as a duplicate
            // is invalid even when the base reports it valid. The setter writes straight through
            // to the base.
            get => base.IsValid && !HasDuplicateEmailAddress;
            set => base.IsValid = value; 

        }

        public ESSUserStatus UserStatus
        {
            get;
            set;
        }
    }
}
