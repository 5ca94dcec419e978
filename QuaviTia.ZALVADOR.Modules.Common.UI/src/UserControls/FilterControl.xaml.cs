/*
 * A WPF control that shows a tree of FilterItem date groups and reports the chosen range through
 * CurrentFilterChanged. Assigning FilterGroups sets the tree's ItemsSource and makes the first
 * group current. A click clears the flags on the previous CurrentFilterItem, then marks the
 * clicked item and its parent, or the clicked group itself. It updates CurrentFilterItem and
 * raises the event only when the item differs. Static factories build an "All" group with null
 * dates and year groups holding month children linked back to their year. Reset clears the flags,
 * restores the default CurrentFilterItem and reports null bounds.
 */
namespace Common.UI.UserControls
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// Interaction logic for FilterControl.xaml
    /// </summary>
    public partial class FilterControl : UserControl
    {   
        /// <summary>
        /// The default collection in the metadata is one instance shared by every FilterControl
        /// that never sets FilterGroups. The changed callback does not run for it, so ItemsSource
        /// is only set after an assignment. Validation rejects null and any other type.
        /// </summary>
        public static readonly DependencyProperty FilterGroupsProperty =
                DependencyProperty.Register("FilterGroups",
                                             typeof(ObservableCollection<FilterItem>),
                                                        typeof(FilterControl),
                                                        new FrameworkPropertyMetadata(new ObservableCollection<FilterItem>(), 
                                                                                    new PropertyChangedCallback(FilterControl.OnFilterGroupsPropertyChanged),
                                                                                    new CoerceValueCallback(FilterControl.OnCoerceFilterGroupsProperty)),
                                                                                    new ValidateValueCallback(FilterControl.OnValidateFilterGroupsProperty));

        public FilterControl()
        {
            InitializeComponent();
        }

        SolidColorBrush _selectedBrush = new SolidColorBrush(Colors.DarkGray);
        SolidColorBrush _normalBrush = new SolidColorBrush(Colors.Gainsboro);     

        public ObservableCollection<FilterItem> FilterGroups
        {
            get { return (ObservableCollection<FilterItem>)GetValue(FilterGroupsProperty); }
            set { SetValue(FilterGroupsProperty, value); }
        }
        private static void OnFilterGroupsPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var fc = source as FilterControl;
            if (fc != null)
            {
                var filterGroups = e.NewValue as ObservableCollection<FilterItem>;

                // Set up items
                fc.tvFilterGroups.ItemsSource = filterGroups;

                // Makes the first group current without setting its flags or raising
                // CurrentFilterChanged.
                if (filterGroups.Count > 0)
                {   
                    fc.CurrentFilterItem = filterGroups[0];
                }
            }
        }

        private static object OnCoerceFilterGroupsProperty(DependencyObject sender, object data)
        {
            return data;
        }

        private static bool OnValidateFilterGroupsProperty(object data)
        {
            return (data is ObservableCollection<FilterItem>);
        }

        public FilterItem CurrentFilterItem
        {
            get { return (FilterItem)GetValue(CurrentFilterItemProperty); }
            set { SetValue(CurrentFilterItemProperty, value); }
        }
        private static void OnCurrentFilterItemPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
        }
        /// <summary>
        /// The default is a single FilterItem shared by all controls, with IsExpanded true and no
        /// parent or children. ResetButton_Click returns to it through ClearValue.
        /// </summary>
        public static readonly DependencyProperty CurrentFilterItemProperty
                   = DependencyProperty.Register("CurrentFilterItem",
                               typeof(FilterItem),
                               typeof(FilterControl),
                               new PropertyMetadata(new FilterItem(),
                                   new PropertyChangedCallback(FilterControl.OnCurrentFilterItemPropertyChanged)));

        /// <summary>
        /// A button whose DataContext is null does nothing. A DataContext that is not a FilterItem
        /// still clears the previous selection but marks nothing.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Button b = sender as Button;

            if (b.DataContext != null)
            {
                ClearAllSelections();

                FilterItem filterItem = b.DataContext as FilterItem;

                if (filterItem != null)
                {
                    ShowSelections(filterItem);
                }
            }
        }

        /// <summary>
        /// Only the previous current item and its parent are touched; flags set on other items are
        /// left as they are. A group, meaning an item with a non-null FilterItems, has its own
        /// HasChildSelected cleared.
        /// </summary>
        private void ClearAllSelections()
        {
            CurrentFilterItem.IsSelected = false;

            // Deselect parent
            if (CurrentFilterItem.Parent != null)
            {
                CurrentFilterItem.Parent.HasChildSelected = false;
            }

            // Deselect children
            if (CurrentFilterItem.FilterItems != null)
            {
                CurrentFilterItem.HasChildSelected = false;
            }
        }

        /// <summary>
        /// A non-null FilterItems marks a group, which is expanded and flagged as having a selected
        /// child. Otherwise the item is a leaf that needs a non-null Parent. Clicking the current
        /// item again reapplies the flags after the clear but raises no event.
        /// </summary>
        private void ShowSelections(FilterItem filterItem)
        {
            if (filterItem != null)
            {
                if (filterItem.FilterItems != null)
                {
                    // Expand
                    filterItem.IsExpanded = true;

                    // Select children
                    filterItem.HasChildSelected = true;

                    if (CurrentFilterItem != filterItem)
                    {
                        CurrentFilterItem = filterItem;

                        OnCurrentFilterChanged(new DateRangeEventArgs(filterItem.StartDate, filterItem.EndDate));
                    }
                }
                else
                {
                    // Select item
                    filterItem.IsSelected = true;

                    // Select the parent
                    filterItem.Parent.HasChildSelected = true;   

                    if (CurrentFilterItem != filterItem)
                    {
                        CurrentFilterItem = filterItem;

                        OnCurrentFilterChanged(new DateRangeEventArgs(filterItem.StartDate, filterItem.EndDate));
                    }
                }
            }
        }

        public delegate void CurrentFilterChangedEventHandler(object sender, DateRangeEventArgs e);
        public event CurrentFilterChangedEventHandler CurrentFilterChanged;

        /// <summary>
        /// Handlers run synchronously on the calling thread, after CurrentFilterItem has already
        /// been updated.
        /// </summary>
        protected virtual void OnCurrentFilterChanged(DateRangeEventArgs e)
        {
            if (CurrentFilterChanged != null)
            {
                CurrentFilterChanged(this, e);
            }
        }

        /// <summary>
        /// FilterItems is an empty list rather than null, so a click treats this item as a group
        /// and reports null start and end dates.
        /// </summary>
        public static FilterItem CreateAllFilterGroup()
        {
            return new FilterItem
            {
                Caption = "All",
                StartDate = null,
                EndDate = null,
                IsSelected = false,
                HasChildSelected = true,
                FilterItems = new List<FilterItem>()
            };
        }

        /// <summary>
        /// For year Y the group spans midnight on 1 January to midnight on 31 December, so the end
        /// bound is the start of the last day. Month ranges end the same way.
        /// </summary>
        public static FilterItem CreateFilterGroup(int year)
        {
            FilterItem filterItem = new FilterItem
            {
                Caption = year.ToString(),
                StartDate = new System.DateTime(year, 1, 1),
                EndDate = new System.DateTime(year, 12, 31),
                IsExpanded = false, IsSelected = false
            };

            // Passing 12 produces all months. Children only get their Parent in the loop below,
            // and clicking a month relies on that Parent.
            filterItem.FilterItems = CreateFilterItems(year, 12);

            // Now allow children to get at the parent
            foreach (FilterItem item in filterItem.FilterItems)
            {
                item.Parent = filterItem;
            }

            return filterItem;
        }

        /// <summary>
        /// Counts from 12 down and keeps months up to monthsInYear, so a value of 3 yields March,
        /// February, January in that order. DaysInMonth sets each end, so February in a leap year
        /// ends on the 29th. Names use the invariant culture.
        /// </summary>
        private static List<FilterItem> CreateFilterItems(int year, int monthsInYear)
        {
            List<FilterItem> filterItems = new List<FilterItem>();

            for (int i = 12; i > 0; i--)
            {
                if (i <= monthsInYear)
                {
                    System.DateTime startOfMonth = new System.DateTime(year, i, 1);
                    System.DateTime endOfMonth = new System.DateTime(year, i, System.DateTime.DaysInMonth(year, i));                    

                    string month = startOfMonth.ToString("MMMM", CultureInfo.InvariantCulture);

                    filterItems.Add(new FilterItem(month, startOfMonth, endOfMonth, false, false, false));
                }
            }
            return filterItems;
        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            // Clears the old item's flags before ClearValue replaces it with the shared default
            // item.
            ClearAllSelections();

            // Reset reports a range with no bounds and returns CurrentFilterItem to its default.
            ClearValue(CurrentFilterItemProperty);
            OnCurrentFilterChanged(new DateRangeEventArgs(null, null));
        }
    }
}
