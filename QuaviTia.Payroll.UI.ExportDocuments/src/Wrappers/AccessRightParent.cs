using System.Collections.Generic;
using Prism.Mvvm;
using QuaviTia.Payroll.ExportDocuments.Domain;

namespace QuaviTia.Payroll.UI.ExportDocuments.Wrappers
{
    /// <summary>
    /// A group of access rights in the grant access grid: its rights, the "n of m" text, whether it
    /// is expanded, and its tri-state check (all, some, none of its rights selected).
    /// </summary>
    public class AccessRightParent : BindableBase
    {
        private bool _isExpanded;
        private string _countText;
        private bool? _allEnabled;

        public List<AccessRightItem> AccessRightItems { get; set; }

        public bool IsExpanded
        {
            get => _isExpanded;
            set => SetProperty(ref _isExpanded, value);
        }

        public string CountText
        {
            get => _countText;
            set => SetProperty(ref _countText, value);
        }

        /// <summary>
        /// Ticking the group's check selects or clears all its rights; from the mixed state it
        /// selects them all.
        /// </summary>
        public bool? AllEnabled
        {
            get => _allEnabled;
            set
            {
                var select = value ?? !(_allEnabled == true);
                foreach (var item in AccessRightItems)
                {
                    item.IsSelected = select;
                }
            }
        }

        /// <summary>Shows the group's check as its rights now stand, without changing them.</summary>
        public void SetAllEnabled(bool? value)
        {
            SetProperty(ref _allEnabled, value, nameof(AllEnabled));
        }
    }

    /// <summary>
    /// One access right of a group in the grant access grid.
    /// </summary>
    public class AccessRightItem : BindableBase
    {
        private bool _isSelected;

        public AccessRightItem(AccessRightParent accessRightParent)
        {
            AccessRightParent = accessRightParent;
        }

        public AccessRightParent AccessRightParent { get; }

        public AccessRightsType AccessRight { get; set; }

        public string Name { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
