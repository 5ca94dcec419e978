using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Prism.Events;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Wrappers;
using QuaviTia.Payroll.UI.Employees.HR.Events;
using QuaviTia.Payroll.UI.Employees.HR.ViewModels;
using Telerik.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
    /// <summary>
    /// Base user control used for employees import.
    /// </summary>
    public partial class ImportView : CustomUserControl
    {
        /// <summary>
        /// Both subscriptions last for the aggregator's lifetime, so each instance of this view
        /// stays reachable and refocuses its cancel button on every later completion.
        /// </summary>
        public ImportView(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            // Move cancel button focus by default after import was completed
            eventAggregator.GetEvent<ImportCompletedEvent>().Subscribe(() => { CancelButton.Focus(); });
            eventAggregator.GetEvent<RejectDataCompletedEvent>().Subscribe(() => { CancelButton.Focus(); });
        }
        
        /// <summary>
        /// Needed as a workaround because after columns loading all columns are visible
        /// </summary>
        private void EmployeesGrid_OnDataLoaded(object sender, EventArgs e)
        {
            // Set employee grid columns visibility from view model properties after it was initialized
            if (DataContext is ImportViewModel vm1)
            {
                if (sender is RadGridView grid)
                {
                    foreach (var column in grid.Columns)
                    {
                        // Only columns whose header is a string are matched against the view
                        // model; other headers keep their current visibility.
                        if (column.Header is string headerText)
                        {
                            column.IsVisible = vm1.ColumnVisible(headerText);
                        }
                    }

                    // Update the selection count - after data grid has rendered initial data that is not triggereed on selection change
                    vm1.UpdateSelectionCount();

                    // DataLoaded can fire more than once; removing first keeps exactly one handler
                    // attached, since removing an absent handler does nothing.
                    grid.SelectionChanged -= SelectionChanged;
                    grid.SelectionChanged += SelectionChanged;
                }
            }
        }

        private void SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Removals are applied before additions, so an item in both lists ends up selected.
            // Items of other types are ignored.
            foreach (var removedItem in e.RemovedItems.OfType<CombinedEmployeeWrapper>())
            {
                removedItem.IsSelected = false;
            }

            foreach (var addedItem in e.AddedItems.OfType<CombinedEmployeeWrapper>())
            {
                addedItem.IsSelected = true;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // If the drop-down's template has no toggle button yet, nothing receives focus.
            FindToggleButton(DropdownSelect)?.Focus();
        }

        /// <summary>
        /// Finds the first toggle button in the visual tree below the given element.
        /// </summary>
        internal static ToggleButton FindToggleButton(DependencyObject parent)
        {
            // Depth-first search: each child is checked, then its subtree, before the next
            // sibling; returns null when nothing matches or the element has no children.
            return Enumerable.Range(0, VisualTreeHelper.GetChildrenCount(parent))
                .Select(index => VisualTreeHelper.GetChild(parent, index))
                .Select(child => child as ToggleButton ?? FindToggleButton(child))
                .FirstOrDefault(toggleButton => toggleButton != null);
        }
    }
}
