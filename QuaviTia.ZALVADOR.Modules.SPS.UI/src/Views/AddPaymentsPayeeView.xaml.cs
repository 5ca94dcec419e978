/*
 * Drives keyboard navigation in the payments grid. Focusing a cell bound to Payments moves focus
 * to its TextBox, and focusing any TextBox selects its row and all of its text. Selecting a row
 * moves focus to that row's date picker. Return or Tab moves focus through a row's TextBoxes and
 * on into the next or previous row. Two flags stop these handlers from reacting to each other:
 * _focusChanging is set while a focus change selects a row, and _selectionChanging is set while
 * this class moves focus itself.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Druid.MVVM.WPF.Extensions;
using Druid.MVVM.WPF.View;

namespace SPS.UI.Views
{
	/// <summary>
	/// Interaction logic for AddPaymentsPayeeView.xaml
	/// </summary>
	[ExcludeFromCodeCoverage]
	public partial class AddPaymentsPayeeView : BaseUserControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AddPaymentsPayeeView"/> class.
		/// </summary>
		public AddPaymentsPayeeView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// While true, PaymentsGrid_OnSelectionChanged marks the event handled and leaves focus
		/// alone, so selecting a row from a focused TextBox does not pull focus away to the date
		/// picker.
		/// </summary>
		private bool _focusChanging;
		/// <summary>
		/// Set around every Keyboard.Focus call made here, so OnPreviewGotKeyboardFocus returns
		/// early instead of redirecting focus or reselecting a row.
		/// </summary>
		private bool _selectionChanging;

		protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnPreviewGotKeyboardFocus(e);
			if (_selectionChanging)
			{
				return;
			}
			if (_focusChanging)
			{
				return;
			}
			GridViewCell c = e.NewFocus as GridViewCell;
			if (c != null)
			{
				// Focus on a Payments cell is handed to the TextBox inside it, and marking the
				// event handled cancels focus landing on the cell itself.
				if (c.DataColumn.DataMemberBinding.Path.Path == "Payments")
				{
					Keyboard.Focus((UIElement)c.FindChildByType<TextBox>());
					e.Handled = true;
					return;
				}
			}

			// Check if we are focusing on a TextBox
			TextBox t = e.NewFocus as TextBox;
			if (t != null)
			{
				_focusChanging = true;
				GridViewRow row = t.FindParent<GridViewRow>();
				if (row != null)
				{
					row.IsSelected = true;
				}
				_focusChanging = false;
				// Do the text selection
				t.SelectAll();
			}
		}

		private void PaymentsGrid_OnSelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			// Selection changes caused by focus, and changes that only remove items, are swallowed
			// so focus stays where the user put it.
			if (_focusChanging || e.AddedItems.Count == 0)
			{
				e.Handled = true;
				return;
			}

			// Get the first item added
			object item = e.AddedItems.FirstOrDefault();
			if (item != null)
			{
				SetFocusOnDatePicker(item);
			}
		}

		private void SetFocusOnDatePicker(object item)
		{
			// Get the container of the selected row, and set keyboard focus on its date control
			DependencyObject container = PaymentsGrid.ItemContainerGenerator.ContainerFromItem(item);
			if (container != null)
			{
				// Get the date picker within this container and set focus
				RadDateTimePicker date = container.FindChildByType<RadDateTimePicker>();
				if (date != null)
				{
					_selectionChanging = true;
					Keyboard.Focus(date);
					_selectionChanging = false;
				}
			}
		}

		private Control GetNextControl(RadGridView grid, DependencyObject container, out object item)
		{
			Control nextControl = null;
			var controls = container.GetVisualChildren<TextBox>().ToList();
			TextBox currentCtrl = Keyboard.FocusedElement as TextBox;
			int iCurrentControl = controls.IndexOf(currentCtrl);
			int rowIndex = grid.ItemContainerGenerator.IndexFromContainer(container);

			// Example: a row has three TextBoxes and focus is on index 2. The check 2 < 2 fails,
			// so the first TextBox of the next row is chosen. If the focused element is not in
			// this row, IndexOf gives -1 and the row's first TextBox is chosen.
			if (iCurrentControl < controls.Count - 1)
			{
				nextControl = controls[iCurrentControl + 1];
			}
			else
			{
				if (rowIndex < PaymentsGrid.Items.Count - 1)
				{
					DependencyObject nextRow = PaymentsGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex + 1);
					if (nextRow != null)
					{
						container = nextRow;
						nextControl = container.GetVisualChildren<TextBox>().FirstOrDefault();
					}
				}
			}

			// item names the row that holds the returned control. When there is no next row, item
			// stays the current row's item and the control is null.
			item = PaymentsGrid.ItemContainerGenerator.ItemFromContainer(container);

			return nextControl;
		}

		private Control GetPreviousControl(RadGridView grid, DependencyObject container, out object item)
		{
			Control prevControl = null;
			var controls = container.GetVisualChildren<TextBox>().ToList();
			TextBox currentCtrl = Keyboard.FocusedElement as TextBox;
			int iCurrentControl = controls.IndexOf(currentCtrl);
			int rowIndex = grid.ItemContainerGenerator.IndexFromContainer(container);

			// This mirrors GetNextControl. From the first TextBox (index 0) it falls back to the
			// last TextBox of the preceding row. At row 0 it returns null.
			if (iCurrentControl > 0)
			{
				prevControl = controls[iCurrentControl - 1];
			}
			else
			{
				if (rowIndex > 0)
				{
					DependencyObject previousRow = PaymentsGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex - 1);
					if (previousRow != null)
					{
						container = previousRow;
						prevControl = container.GetVisualChildren<TextBox>().LastOrDefault();
					}
				}
			}

			item = grid.ItemContainerGenerator.ItemFromContainer(container);

			return prevControl;
		}

		private void PaymentsGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			bool isReturn = e.Key == Key.Return || e.Key == Key.Return;
			bool isTab = e.Key == Key.Tab;
			
			// Move focus into the next/previous control if Return or Tab is pressed
			if (isReturn || (isTab && !(e.OriginalSource is Telerik.Windows.Controls.Calendar.CalendarButton)))
			{
				// A Tab pressed on a calendar button inside the date picker does not reach this
				// branch and keeps its default handling.
				var currentItem = PaymentsGrid.SelectedItem;
				DependencyObject container = PaymentsGrid.ItemContainerGenerator.ContainerFromItem(currentItem);

				object nextItem;
				Control nextControl;

				if (isTab && KeyboardModifiers.IsShiftDown)
				{
					nextControl = GetPreviousControl(PaymentsGrid, container, out nextItem);
				}
				else
				{
					nextControl = GetNextControl(PaymentsGrid, container, out nextItem);
				}

				if (nextControl != null)
				{
					DependencyObject nextContainer = PaymentsGrid.ItemContainerGenerator.ContainerFromItem(nextItem);
					int nextIndex = PaymentsGrid.ItemContainerGenerator.IndexFromContainer(nextContainer);

					// The target row is scrolled into view and selected before focus moves.
					// Setting focus last overrides the date-picker focus that
					// PaymentsGrid_OnSelectionChanged applies when the selected row changes.
					PaymentsGrid.BringIndexIntoView(nextIndex);

					PaymentsGrid.CurrentItem = nextItem;
					PaymentsGrid.SelectedItem = nextItem;

					// Set focus to the next editable control
					_selectionChanging = true;
					Keyboard.Focus(nextControl);
					_selectionChanging = false;

					// The key is only handled when a target exists, so at the grid's first or last
					// field it keeps its default behaviour.
					e.Handled = true;
				}
			}
		}
	}
}
