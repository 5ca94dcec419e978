/*
 * Mirrors the grid's selection onto the UpdatedEmployeeWrapper rows' IsSelected flags and asks the
 * view model to recount after each change. The grid's selection handler is attached when its data
 * loads, once the DataContext is an UpdateViewModel.
 */
using System;
using System.Linq;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Update.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using Telerik.Windows.Controls;

namespace QuaviTia.Payroll.UI.Update.Views
{
    /// <summary>
    /// The employee updates screen; the grid's selection is kept on the rows, which the view model
    /// counts.
    /// </summary>
    public partial class UpdateView : CustomUserControl
    {
        public UpdateView()
        {
            InitializeComponent();
        }

        private void EmployeesGrid_OnDataLoaded(object sender, EventArgs e)
        {
            if (DataContext is UpdateViewModel viewModel && sender is RadGridView grid)
            {
                // Recounts after each load, since the new rows may carry their own IsSelected
                // values.
                viewModel.UpdateSelectionCount();
                // Removing before adding keeps one subscription when the grid loads data
                // repeatedly.
                grid.SelectionChanged -= SelectionChanged;
                grid.SelectionChanged += SelectionChanged;
            }
        }

        private void SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Rows of other types are ignored. Deselected rows are cleared before new ones are
            // marked.
            foreach (var removedItem in e.RemovedItems.OfType<UpdatedEmployeeWrapper>())
            {
                removedItem.IsSelected = false;
            }

            foreach (var addedItem in e.AddedItems.OfType<UpdatedEmployeeWrapper>())
            {
                addedItem.IsSelected = true;
            }

            (DataContext as UpdateViewModel)?.UpdateSelectionCount();
        }
    }
}
