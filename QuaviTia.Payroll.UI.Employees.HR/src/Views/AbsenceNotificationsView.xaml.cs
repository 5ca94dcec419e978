/*
 * Syncs row selection in the absence grid onto each AbsenceWrapper's IsSelected flag, and puts
 * keyboard focus on the print button once the view has loaded. When the grid reports its data
 * loaded, the view model recounts the selection and SelectionChanged is attached. After that, each
 * selection change clears the flag on removed wrappers and sets it on added ones.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Sage.DesignSystem.Theme.Telerik.Telerik.Customised;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Employees.HR.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using Table = Sage.DesignSystem.Theme.Telerik.Telerik.Customised.Table;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
	/// <summary>
	/// Interaction logic for AbsenceNotificationsView.xaml
	/// </summary>
	public partial class AbsenceNotificationsView : CustomUserControl
	{
		public AbsenceNotificationsView()
		{
			this.InitializeComponent();
		}

		private void AbsenceGrid_OnDataLoaded(object sender, EventArgs e)
		{
			if (DataContext is AbsenceNotificationsViewModel viewModel)
			{
				if (sender is Telerik.Windows.Controls.RadGridView gridView)
				{
					viewModel.UpdateSelectionCount();

					// Subscribe to events
					gridView.SelectionChanged -= SelectionChanged;
					// Detaching first keeps exactly one subscription if data loads again on the
					// same grid.
					gridView.SelectionChanged += SelectionChanged;
				}
			}
		}

		private void SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
		{
			var removedItemsList = e.RemovedItems.ToList();
			var removedParents = removedItemsList.OfType<AbsenceWrapper>();
			// Clearing runs before setting, so a wrapper listed in both collections ends up
			// selected; items of other types are skipped.
			foreach (AbsenceWrapper wrapper in removedParents)
			{
				wrapper.IsSelected = false;
			}

			var addedItemsList = e.AddedItems.ToList();
			var addedParents = addedItemsList.OfType<AbsenceWrapper>();
			foreach (AbsenceWrapper wrapper in addedParents)
			{
				wrapper.IsSelected = true;
			}
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// if not done in a call back then the PrintButton is not focusable
			Dispatcher.BeginInvoke(new Action(() =>
			{
				Keyboard.Focus(PrintButton);
			}), DispatcherPriority.Input);
		}
	}
}
