/*
 * Groups a set of selectable access-right items under one expandable row and summarises their
 * selection. It subscribes to the item collection's change event. Whenever an item's IsSelected
 * changes, it re-raises AllEnabled and CountText, so a tri-state select-all box and the count
 * label stay current.
 */
using System;
using System.ComponentModel;
using System.Linq;
using GalaSoft.MvvmLight;
using Common.UI.Helpers;
using UK.Payroll.Common.Theme;

namespace ImportTimesheets.UI.Wrappers
{
    public class AccessRightParent: ObservableObject
    {
        private bool _isExpanded;
        private ObjectCollectionMonitor<AccessRightItem> _accessRights;
        public string CountText
        {
            // Fills the resource format with the selected count first and then the total, e.g. two
            // of three items ticked gives the arguments 2 and 3.
            get { return string.Format(ResourceHelper.GetString("GrantAccessGridCountFormat"), AccessRights.Count(a=>a.IsSelected), AccessRights.Count()); }
        }

        /// <summary>
        /// Tri-state summary: true when every item is selected (including when there are no items),
        /// null when only some are, and false when none are.
        /// </summary>
        public bool? AllEnabled
        {
            get
            {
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
                if (value != null)
                {
                    foreach (var i in AccessRights)
                    {
                        i.IsSelected = value.Value;
                    }
                }
                else
                {
                    // A null from a three-state checkbox toggles based on the current state: if
                    // all are selected, all become unselected; otherwise all become selected. E.g.
                    // two of three ticked reads as null, so ca is false and all three are set.
                    var ca = AllEnabled != null && AllEnabled.Value;
                    foreach (var i in AccessRights)
                    {
                        i.IsSelected = !ca;
                    }
                }
            }
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set => Set(() => IsExpanded, ref _isExpanded, value);
        }

        public ObjectCollectionMonitor<AccessRightItem> AccessRights
        {
            get { return _accessRights; }
            set
            {
                // Detaching from the old collection before it is replaced stops a discarded
                // collection from still raising AllEnabled and CountText here.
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
        private void childItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                RaisePropertyChanged(() => AllEnabled);
                RaisePropertyChanged(() => CountText);
            }
        }
    }
}
