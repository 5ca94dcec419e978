/*
 * Bindable selection flag for one access right, paired with its id and display name;
 * SetUsersForSave splits ids into activate and deactivate lists by this flag.
 */
using ExportDocuments.AppServices.Interfaces;
using GalaSoft.MvvmLight;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace ImportTimesheets.UI.Wrappers
{
    public class AccessRightItem : ObservableObject
    {
        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                Set(() => IsSelected, ref _isSelected, value);
            }
        }
        public AccessRights Id { get; set; }
        public string Name { get; set; }
    }
}
