using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Prism.Events;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Employees.HR.Events;
using QuaviTia.Payroll.UI.Employees.HR.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using Telerik.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
    /// <summary>
    /// Interaction logic for UpdateView.xaml
    /// </summary>
    public partial class UpdateView : CustomUserControl
    {
        /// <summary>
        /// Both subscriptions last for the aggregator's lifetime, so each instance of this view
        /// stays reachable and refocuses its cancel button on every later completion.
        /// </summary>
        public UpdateView(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            // Move cancel button focus by default after update was completed
            eventAggregator.GetEvent<UpdateCompletedEvent>().Subscribe(() => { CancelButton.Focus(); });
            eventAggregator.GetEvent<RejectDataCompletedEvent>().Subscribe(() => { CancelButton.Focus(); });
        }

        /// <summary>
        /// Hooks up selection tracking after the grid has loaded its data
        /// </summary>
        private void EmployeesGrid_OnDataLoaded(object sender, EventArgs e)
        {
            if (DataContext is UpdateViewModel vm1)
            {
                if (sender is RadGridView grid)
                {
                    // Update the selection count - after data grid has rendered initial data that is not triggereed on selection change
                    vm1.UpdateSelectionCount();

                    // DataLoaded can fire more than once; removing first keeps exactly one handler
                    // attached.
                    grid.SelectionChanged -= SelectionChanged;
                    grid.SelectionChanged += SelectionChanged;
                }
            }
        }

        private void SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Removals run before additions, so an item in both lists stays selected; non-wrapper
            // items are ignored.
            foreach (var removedItem in e.RemovedItems.OfType<UpdatedEmployeeWrapper>())
            {
                removedItem.IsSelected = false;
            }

            foreach (var addedItem in e.AddedItems.OfType<UpdatedEmployeeWrapper>())
            {
                addedItem.IsSelected = true;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus is skipped when no toggle button is present in the drop-down.
            FindToggleButton(DropdownSelect)?.Focus();
        }

        /// <summary>
        /// Finds the first toggle button in the visual tree below the given element.
        /// </summary>
        internal static ToggleButton FindToggleButton(DependencyObject parent)
        {
            // Depth-first search returning the first toggle button found, or null when none
            // exists.
            return Enumerable.Range(0, VisualTreeHelper.GetChildrenCount(parent))
                .Select(index => VisualTreeHelper.GetChild(parent, index))
                .Select(child => child as ToggleButton ?? FindToggleButton(child))
                .FirstOrDefault(toggleButton => toggleButton != null);
        }
    }
}
