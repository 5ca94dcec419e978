/*
 * Keeps the employee grid's selection and each HistoricalPayslipsEmployeeWrapper's IsSelected flag
 * in step in both directions, and asks the view model to recount after each change. On data load,
 * wrappers already flagged are added to the grid's selection, then the SelectionChanged handler is
 * attached. Later selection changes write back to the flags.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Employees.HR.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using Table = Sage.DesignSystem.Theme.Telerik.Telerik.Customised.Table;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
	/// <summary>
	/// Interaction logic for UploadHistoricalEmployeeSelectionView.xaml
	/// </summary>
	public partial class UploadHistoricalEmployeeSelectionView : CustomUserControl
	{
		public UploadHistoricalEmployeeSelectionView()
		{
			this.InitializeComponent();
		}

		private void UploadHistoricalEmployeeSelectionGrid_OnDataLoaded(object sender, EventArgs e)
		{
			if (DataContext is UploadHistoricalEmployeeSelectionViewModel viewModel)
			{
				if (sender is Telerik.Windows.Controls.RadGridView gridView)
				{
					var preSelectedRows = gridView.Items.OfType<HistoricalPayslipsEmployeeWrapper>().Where(wrapper => wrapper.IsSelected);

					foreach (HistoricalPayslipsEmployeeWrapper wrapper in preSelectedRows)
					{
						// On the first load this runs before the handler is attached, so these
						// additions do not echo back into the flags, which are already true
						// anyway.
						gridView.SelectedItems.Add(wrapper);
					}

					// Subscribe to events
					gridView.SelectionChanged -= SelectionChanged;
					gridView.SelectionChanged += SelectionChanged;

					// Update totals
					viewModel.UpdateSelectionCount();
				}
			}
		}

		private void SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
		{
			if (DataContext is UploadHistoricalEmployeeSelectionViewModel viewModel)
			{
				if (e.Source is Telerik.Windows.Controls.RadGridView gridView)
				{
					var removedParents = e.RemovedItems.OfType<HistoricalPayslipsEmployeeWrapper>();
					foreach (HistoricalPayslipsEmployeeWrapper wrapper in removedParents)
					{
						// Only wrappers still among the grid's items are changed, so a row that
						// has left the grid keeps its flag as it was.
						if (gridView.Items.Contains(wrapper))
						{
							wrapper.IsSelected = false;
						}
					}

					var addedParents = e.AddedItems.OfType<HistoricalPayslipsEmployeeWrapper>();
					foreach (HistoricalPayslipsEmployeeWrapper wrapper in addedParents)
					{
						if (gridView.Items.Contains(wrapper))
						{
							wrapper.IsSelected = true;
						}
					}

					// Update totals
					viewModel.UpdateSelectionCount();
				}
			}
		}
	}
}
