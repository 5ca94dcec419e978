/*
 * A tree node for FilterControl with a caption, optional start and end dates, a parent link, and
 * expansion and selection flags. Each of these goes through the base class Set. FilterItems is a
 * plain auto-property; FilterControl treats null there as a leaf and a list, even an empty one, as
 * a group.
 */
namespace Common.UI.UserControls
{
    using Druid.MVVM.WPF.ViewModel;
    using System;
    using System.Collections.Generic;

    public class FilterItem : ViewModelBase
    {
        private string _caption;
        private DateTime? _startDate;
        private DateTime? _endDate;
        private FilterItem _parent;
        private bool _isExpanded;
        private bool _isSelected;
        private bool _hasChildSelected;

        /// <summary>
        /// Used as FilterControl's default current item: expanded, with no caption text, dates or
        /// parent.
        /// </summary>
        public FilterItem()
        {
            Parent = null;
            Caption = string.Empty;
            StartDate = null;
            EndDate = null;
            IsExpanded = true;
        }

        /// <summary>
        /// Parent and FilterItems stay null here, so an item built this way is a leaf with no
        /// parent until the caller assigns them.
        /// </summary>
        public FilterItem(string caption, DateTime? startDate, DateTime? endDate,
                            bool isExpanded, bool isSelected, bool hasChildSelected)
        {
            Caption = caption;
            StartDate = startDate;
            EndDate = endDate;
            IsExpanded = isExpanded;
            IsSelected = isSelected;
            HasChildSelected = hasChildSelected;
        }

        public string Caption
        {
            get { return _caption; }
            set { Set(() => Caption, ref _caption, value); }
        }

        public DateTime? StartDate
        {
            get { return _startDate; }
            set { Set(() => StartDate, ref _startDate, value); }
        }

        public DateTime? EndDate
        {
            get { return _endDate; }
            set { Set(() => EndDate, ref _endDate, value); }
        }

        public FilterItem Parent {
            get { return _parent; }
            set { Set(() => Parent, ref _parent, value); }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { Set(() => IsExpanded, ref _isExpanded, value); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { Set(() => IsSelected, ref _isSelected, value); }
        }

        public bool HasChildSelected
        {
            get { return _hasChildSelected; }
            set { Set(() => HasChildSelected, ref _hasChildSelected, value); }
        }

        public IList<FilterItem> FilterItems { get; set; }
    }
}
