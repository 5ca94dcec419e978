/*
 * Groups AccessRightItem children under one expandable node and exposes derived state for binding.
 * AllEnabled reports all, none or some children selected and can set every child at once.
 * CountText gives a selected/total count. Assigning the AccessRights collection moves the change
 * subscription to the new monitor, so that when any child's IsSelected changes, both derived
 * properties raise notifications.
 */
using System.ComponentModel;
using System.Linq;
using GalaSoft.MvvmLight;
using SDK.API.Interfaces.Enumerations;
using Common.UI.Helpers;
using UK.Payroll.Common.Theme;

namespace ED.UI.Wrappers
{
    public class AccessRightParent : ObservableObject
    {
        private bool _isExpanded;
        private ObjectCollectionMonitor<AccessRightItem> _accessRights;
        /// <summary>
        /// Formats the resource string with the selected count, then the total; for example 2 of 5
        /// items selected passes 2 and 5.
        /// </summary>
        public string CountText => string.Format(ResourceHelper.GetString("GrantAccessGridCountFormat"), AccessRights.Count(a=>a.IsSelected), AccessRights.Count());

        /// <summary>
        /// Indicates if all access rights in the group are enabled, all disabled or some enabled
        /// </summary>
        public bool? AllEnabled 
        {
            get
            {
                // An empty collection satisfies All, so a group with no children reports true.
                if (AccessRights.All(ar =>ar.IsSelected))
                {
                    return true;
                }
                else if (AccessRights.Any(ar=>ar.IsSelected))
                {
                    return null;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value.HasValue)
                {
                    foreach (var accessRight in AccessRights)
                    {
                        accessRight.IsSelected = value.Value;
                    }
                }
                else
                {
                    // A null value, such as a three-state checkbox cycling to indeterminate, acts
                    // as a toggle: if every child is selected they are all cleared, otherwise
                    // (some or none) they are all selected.
                    bool allEnabled = AllEnabled.HasValue && AllEnabled.Value;
                    foreach (var accessRight in AccessRights)
                    {
                        accessRight.IsSelected = !allEnabled;
                    }
                }
            }
        }

        /// <summary>
        /// Indicates if the group is expanded
        /// </summary>
        public bool IsExpanded 
        {
            get => _isExpanded;
            set
            {
                Set(() => IsExpanded, ref _isExpanded, value);
            }
        }

        /// <summary>
        /// Gets/sets the child access rights in this group
        /// </summary>
        public ObjectCollectionMonitor<AccessRightItem> AccessRights
        {
            get => _accessRights;
            set
            {
                // Unsubscribes from the old monitor before replacing it so that monitor no longer
                // drives this parent's notifications.
                if(_accessRights != null)
                {
                    _accessRights.PropertyChangedEvent -= childItem_PropertyChanged;
                }

                Set(() => AccessRights, ref _accessRights, value);

                if(_accessRights != null)
                {
                    _accessRights.PropertyChangedEvent += childItem_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// AllEnabled and CountText are computed from the children rather than stored, so they must
        /// be re-announced whenever a child's selection changes.
        /// </summary>
        private void childItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == nameof(AccessRightItem.IsSelected))
            {
                RaisePropertyChanged(() => AllEnabled);
                RaisePropertyChanged(() => CountText);
            }
        }
    }
}
