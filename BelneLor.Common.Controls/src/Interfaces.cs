using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// A control that a Grid hosts as the editor of a cell. When the cell is not being edited the
	/// grid shows the formatted value, or lets the control paint it (OwnerDraw).
	/// </summary>
	public interface IContainedControl
	{
		void Paint(Graphics g, Rectangle bounds, ListSubItem subItem, ListPaintSubItem paintSubItem);
		object Format(object value, Type desiredType);
		void SelectAll();
		ContainedControlCapabilities Capabilities { get; }
		/// <summary>
		/// The control that takes the keyboard input (the contained control itself, or a child).
		/// </summary>
		Control InputControl { get; }
		bool IsEmpty { get; }
		bool IsModified { get; }
		object Value { get; set; }
		bool IsInputKey(Keys keyData);
	}

	/// <summary>
	/// A control that draws itself with the system visual styles while UseThemes is on.
	/// </summary>
	public interface ISupportsThemes
	{
		bool UseThemes { get; set; }
	}

	/// <summary>
	/// A control whose availability to the user can be switched on and off.
	/// </summary>
	public interface IAvailability
	{
		AvailabilityState AvailabilityState { get; set; }
	}
}

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// A contained control that reports its own focus and raises ValueChanged as the user edits.
	/// </summary>
	public interface IContainedControl2 : IContainedControl
	{
		bool IsFocused { get; }
		event System.EventHandler ValueChanged;
	}

	/// <summary>
	/// A contained control whose edits are written to the cell as soon as they are made.
	/// </summary>
	public interface IImmediateWriteBackControl
	{
		bool UseImmediateWriteBack { get; }
	}

	/// <summary>
	/// A contained control that edits ColumnSpan adjacent cells at once.
	/// </summary>
	public interface IMultiContainedControl : IContainedControl
	{
		int ColumnSpan { get; }
		void SizeColumns(int[] columnSizes);
		void FocusColumn(int column);
	}
}
