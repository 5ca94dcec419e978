/*
 * Code-behind for the import screen. Completed import and reject events both move focus back to
 * the cancel button. When the grid loads, it shows or hides each column as the view model decides,
 * refreshes the selection count, and copies grid selection changes into each wrapper's IsSelected
 * flag. On load, focus goes to the first toggle button inside the dropdown.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Prism.Events;
using QuaviTia.Payroll.UI.Common.Wrappers;
using QuaviTia.Payroll.UI.Employees.HR.Events;
using QuaviTia.Payroll.UI.Import.ViewModels;
using Telerik.Windows.Controls;

namespace QuaviTia.Payroll.UI.Import.Views
{
    /// <summary>
    /// Interaction logic for ImportView.xaml
    /// </summary>
    public partial class ImportView
    {
        public ImportView(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            // When the import completes call a method to focus back onto the main cancel button
            eventAggregator.GetEvent<ImportCompletedEvent>().Subscribe(() => CancelButton.Focus());
            eventAggregator.GetEvent<RejectDataCompletedEvent>().Subscribe(() => CancelButton.Focus());
        }

        private void EmployeesGrid_OnDataLoaded(object sender, System.EventArgs e)
        {
            if (DataContext is ImportViewModel viewModel)
            {
                if (sender is RadGridView grid)
                {
                    foreach (GridViewColumn column in grid.Columns)
                    {
                        if (column.Header is string header)
                        {
                            // The header text is the key the view model checks; columns whose
                            // header is not a string are left unchanged.
                            column.IsVisible = viewModel.ColumnVisible(header);
                        }
                    }

                    viewModel.UpdateSelectionCount();

                    // DataLoaded can fire more than once. Removing the handler before adding it
                    // keeps exactly one subscription, and removing a handler that is not attached
                    // does nothing.
                    grid.SelectionChanged -= SelectionChanged;
                    grid.SelectionChanged += SelectionChanged;
                }
            }
        }

        private void SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Removed items are cleared before added items are set, so an item in both lists ends
            // up selected.
            foreach (var item in e.RemovedItems.OfType<CombinedEmployeeWrapper>())
            {
                item.IsSelected = false;
            }

            foreach (var item in e.AddedItems.OfType<CombinedEmployeeWrapper>())
            {
                item.IsSelected = true;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Does nothing if the dropdown contains no toggle button.
            FindToggleButton(DropdownSelect)?.Focus();
        }

        internal static ToggleButton FindToggleButton(DependencyObject parent)
        {
            // A lazy depth-first search: each child is either a ToggleButton itself or searched
            // recursively, and FirstOrDefault stops at the first non-null match, so later siblings
            // are never visited. Returns null when none is found.
            return Enumerable.Range(0, VisualTreeHelper.GetChildrenCount(parent))
                .Select(i => VisualTreeHelper.GetChild(parent, i))
                .SelectMany(child => child is ToggleButton toggleButton
                    ? new[] { toggleButton }
                    : new[] { FindToggleButton(child) })
                .FirstOrDefault(x => x != null);
        }
    }
}
