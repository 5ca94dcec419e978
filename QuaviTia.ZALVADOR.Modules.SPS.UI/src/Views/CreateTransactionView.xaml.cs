/*
 * Keeps each UpdateRecordSummaryWrapper's IsSelected flag in step with the transaction grid's
 * selection, and selects every row once the grid finishes loading data.
 */
using System;

using Druid.MVVM.WPF.View;

using SPS.UI.Wrappers;

using Telerik.Windows.Controls;
using System.Diagnostics.CodeAnalysis;

namespace SPS.UI.Views
{
	/// <summary>
	/// Interaction logic for CreateTransactionView.xaml
	/// </summary>
	[ExcludeFromCodeCoverage]
	public partial class CreateTransactionView : BaseWindow
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CreateTransactionView"/> class.
		/// </summary>
		public CreateTransactionView()
		{
			InitializeComponent();
		}

		#region Create Transactions Grid

		private void TransactionGrid_SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			foreach (var item in e.AddedItems)
			{
				// Rows added to the selection set the flag and rows removed clear it, so the
				// wrappers mirror the grid.
				UpdateRecordSummaryWrapper wrapper = item as UpdateRecordSummaryWrapper;
				wrapper.IsSelected = true;
			}

			foreach (var item in e.RemovedItems)
			{
				UpdateRecordSummaryWrapper wrapper = item as UpdateRecordSummaryWrapper;
				wrapper.IsSelected = false;
			}
		}

		private void TransactionGrid_DataLoaded(object sender, EventArgs e)
		{
			var control = sender as RadGridView;
			if (control != null)
			{
				// SelectAll raises SelectionChanged, which sets IsSelected on each loaded wrapper,
				// so all records start out selected.
				control.SelectAll();
			}
		}

		#endregion
	}
}
