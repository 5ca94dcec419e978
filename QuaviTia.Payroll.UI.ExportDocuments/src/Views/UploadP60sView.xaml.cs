using System.Linq;
using Sage.DesignSystem.Theme.Telerik.Telerik.Customised;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.ExportDocuments.ViewModels;
using QuaviTia.Payroll.UI.ExportDocuments.Wrappers;
using Telerik.Windows.Controls;

namespace QuaviTia.Payroll.UI.ExportDocuments.Views
{
	/// <summary>
	/// Interaction logic for UploadP60sView.
	/// </summary>
	public partial class UploadP60sView
	{
		/// <summary>
		/// Initializes a new instance of the UploadP60sView class.
		/// </summary>
		public UploadP60sView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs each time the grid is filled: selects every row whose IsSelected is already true,
		/// then hooks SelectionChanged so these setup selections are not written back to the
		/// wrappers.
		/// </summary>
		private void UploadP60sGrid_OnDataLoaded(object sender, System.EventArgs e)
		{
			if (!(DataContext is UploadP60sViewModel viewModel))
				return;

			if (!(sender is RadGridView gridView))
				return;

			// Reset the selected items
			foreach (P60sSummaryWrapper item in gridView.Items.OfType<P60sSummaryWrapper>().Where(wrapper => wrapper.IsSelected))
			{
				gridView.SelectedItems.Add(item);
			}

			// Bind to the SelectionChanged event once the grid has been filled
			gridView.SelectionChanged -= SelectionChanged;
			gridView.SelectionChanged += SelectionChanged;
		}

		/// <summary>
		/// Copies grid selection changes onto each row's IsSelected flag, so the flags stay the
		/// source of truth across reloads.
		/// </summary>
		private void SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			if (!(DataContext is UploadP60sViewModel viewModel))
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
			foreach (P60sSummaryWrapper item in System.Linq.Enumerable.OfType<P60sSummaryWrapper>(e.RemovedItems))
			{
				// Rows not in the grid's current items are ignored, so stale rows from an earlier
				// binding keep their flag.
				if(gridView.Items.Contains(item))
					item.IsSelected = false;
			}

			// Add all added items to selection
			foreach (P60sSummaryWrapper item in System.Linq.Enumerable.OfType<P60sSummaryWrapper>(e.AddedItems))
			{
				if(gridView.Items.Contains(item))
					item.IsSelected = true;
			}
		}

		private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			// Focus is deferred to Input priority so it runs after layout has finished and the
			// help bar can take focus.
			Dispatcher.BeginInvoke(new System.Action(() => System.Windows.Input.Keyboard.Focus(HelpButton)),
				System.Windows.Threading.DispatcherPriority.Input);
		}
	}
}
