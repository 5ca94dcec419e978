using GalaSoft.MvvmLight;
using SDK.API.Interfaces.Enumerations;
using UK.Payroll.Common.Theme;

namespace ED.UI.Wrappers
{
    public class AccessRightItem : ObservableObject
    {
        private bool _isSelected;

        /// <summary>
        /// Indicates if the item is selected or not
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; } 
            set
            {
                // Set raises change notification only when the value differs. AccessRightParent
                // listens for this property name to refresh its totals.
                Set(() => IsSelected, ref _isSelected, value);
            }
        }

        /// <summary>
        /// Gets/sets the Id of the item
        /// </summary>
        public AccessRights Id { get; set; }

        /// <summary>
        /// Gets/sets the Name of the item
        /// </summary>
        public string Name { get; set; }
    }
}
