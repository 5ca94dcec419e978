/*
 * Holds one access right's id and display name, with a selection flag whose setter raises
 * PropertyChanged only when the value actually changes.
 */
using GalaSoft.MvvmLight;
using SDK.API.Interfaces.Enumerations;

namespace AECommon.Wrappers
{
    public class AccessRightItem : ObservableObject
    {
        private bool _isSelected;

        public bool IsSelected
        {
            get => _isSelected;
            set => Set(() => IsSelected, ref _isSelected, value);
        }

        public AccessRights Id { get; set; }
        public string Name { get; set; }
    }
}
