using System.Linq;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.ExportDocuments.ViewModels.UploadHistoricalPayslips;
using QuaviTia.Payroll.UI.ExportDocuments.Wrappers;
using Telerik.Windows.Controls;

namespace QuaviTia.Payroll.UI.ExportDocuments.Views.UploadHistoricalPayslips
{
	/// <summary>
	/// Interaction logic for UploadHistoricalEmployeeSelectionView.
	/// </summary>
	public partial class UploadHistoricalEmployeeSelectionView
	{
		/// <summary>
		/// Initializes a new instance of the UploadHistoricalEmployeeSelectionView class.
		/// </summary>
		public UploadHistoricalEmployeeSelectionView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs on each grid fill: reselects rows already flagged IsSelected, hooks
		/// SelectionChanged afterwards so the setup does not feed back, then refreshes the count.
		/// </summary>
		private void UploadHistoricalEmployeeSelectionGrid_OnDataLoaded(object sender, System.EventArgs e)
		{
			if (!(DataContext is UploadHistoricalEmployeeSelectionViewModel viewModel))
				return;

			if (!(sender is RadGridView gridView))
				return;

			// Reset the selected items
			foreach (HistoricalPayslipsEmployeeWrapper item in gridView.Items.OfType<HistoricalPayslipsEmployeeWrapper>().Where(wrapper => wrapper.IsSelected))
			{
				gridView.SelectedItems.Add(item);
			}

			// Bind to the SelectionChanged event once the grid has been filled
			gridView.SelectionChanged -= SelectionChanged;
			gridView.SelectionChanged += SelectionChanged;

			// The count is refreshed here because the handler is not yet attached while rows are
			// reselected above.
			viewModel.UpdateSelectionCount();
		}

		/// <summary>
		/// Mirrors grid selection changes onto each wrapper's IsSelected flag and keeps the
		/// selection count in step.
		/// </summary>
		private void SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			if (!(DataContext is UploadHistoricalEmployeeSelectionViewModel viewModel))
				return;

			if (!(e.Source is RadGridView gridView))
				return;

			// Selection events on a grid are buggy and not to be relied on, 2 caveats:
			//  1. SelectionChanged events on a grid fires when the grid is loaded even if no actual changes occur in selection so
			//     we need to destroy and refill the grid when we want to reset grid selected items to what they should be.
			//  2. Sometime when a grid that is dirty gets rebound to something else the SelectionChanged event includes massive chunks
			//     of selected rows, too big to tell what was actually added and removed. We need to check that the rows are actually present
			//     in the grid before trusting that they actually were added and removed

			// Remove all removed items from selection
			foreach (HistoricalPayslipsEmployeeWrapper item in e.RemovedItems.OfType<HistoricalPayslipsEmployeeWrapper>())
			{
				// Only rows present in the grid are trusted; others in the event are left
				// unchanged.
				if(gridView.Items.Contains(item))
					item.IsSelected = false;
			}

			// Add all added items to selection
			foreach (HistoricalPayslipsEmployeeWrapper item in e.AddedItems.OfType<HistoricalPayslipsEmployeeWrapper>())
			{
				if(gridView.Items.Contains(item))
					item.IsSelected = true;
			}

			// Recounted after both loops so the total reflects removals and additions together.
			viewModel.UpdateSelectionCount();
		}
	}
}
