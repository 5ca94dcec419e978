/*
 * Groups access right items under one expandable row and derives a three-state select-all flag and
 * a "selected of total" text from them. Neither derived value is stored, so the handler on the
 * monitored collection announces both whenever an item's selection changes. Setting AllEnabled
 * only changes the items, which then drive those same notifications.
 */
using System;
using System.Linq;

using GalaSoft.MvvmLight;
using Common.UI.Helpers;
using UK.Payroll.Common.Theme;


namespace AECommon.Wrappers
{
    public class AccessRightParent : ObservableObject
    {
        private bool _isExpanded;

        private ObjectCollectionMonitor<AccessRightItem> _accessRights;

        /// <summary>
        /// The resource format gets the selected count and then the total, e.g. 2 of 5 selected
        /// passes 2 and 5.
        /// </summary>
        public string CountText => string.Format(ResourceHelper.GetString("GrantAccessGridCountFormat"), AccessRights.Count(a => a.IsSelected), AccessRights.Count());

        public bool? AllEnabled
        {
            get
            {
                // All returns true for an empty collection, so no items reads as true.
                if (AccessRights.All(ar => ar.IsSelected))
                {
                    return true;
                }

                if (AccessRights.Any(ar => ar.IsSelected))
                {
                    return null;
                }

                return false;
            }
            set
            {
                if (value.HasValue)
                {
                    foreach (var ar in AccessRights)
                    {
                        ar.IsSelected = value.Value;
                    }
                    return;
                }

                // A null value, as a three-state checkbox can send, toggles: 2 of 3 selected reads
                // null, so currentValue is false and all three become selected.
                var currentValue = AllEnabled.HasValue && AllEnabled.Value;

                foreach (var ar in AccessRights)
                    ar.IsSelected = !currentValue;
            }
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set => Set(() => IsExpanded, ref _isExpanded, value);
        }

        public ObjectCollectionMonitor<AccessRightItem> AccessRights
        {
            get => _accessRights;
            set
            {
                // Detaching first stops a replaced collection from raising these notifications,
                // and assigning the same instance again still leaves exactly one subscription.
                if (_accessRights != null)
                {
                    _accessRights.PropertyChangedEvent -= childItem_PropertyChanged;
                }

                Set(() => AccessRights, ref _accessRights, value);

                if (_accessRights != null)
                {
                    _accessRights.PropertyChangedEvent += childItem_PropertyChanged;
                }
            }
        }

        private void childItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Other item property changes cannot alter the derived values, so they are ignored.
            if (e.PropertyName != nameof(AccessRightItem.IsSelected)) return;

            RaisePropertyChanged(() => AllEnabled);
            RaisePropertyChanged(() => CountText);
        }
    }
}
