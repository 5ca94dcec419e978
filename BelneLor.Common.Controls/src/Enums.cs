using System;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// How a list lets the user select more than one item: not at all, with Ctrl/Shift and the
	/// mouse or keys, or with a plain click that toggles each item.
	/// </summary>
	public enum MultiSelect
	{
		None,
		Extended,
		SingleClick
	}

	/// <summary>
	/// Which grid lines a list draws between its items and columns.
	/// </summary>
	[Flags]
	public enum GridLines
	{
		None = 0,
		Horizontal = 1,
		Vertical = 2,
		Both = Horizontal | Vertical
	}

	/// <summary>
	/// How a header follows the mouse: not at all, by resizing with a rubber-band line, or by
	/// resizing live with hot items.
	/// </summary>
	public enum Tracking
	{
		None,
		Normal,
		Hot
	}

	/// <summary>
	/// Where a sub item's image sits beside its text.
	/// </summary>
	public enum ImageAlignment
	{
		Left,
		Right
	}

	/// <summary>
	/// Whether a search matches the whole text or only its start.
	/// </summary>
	public enum FindMatchType
	{
		Whole,
		Start
	}

	/// <summary>
	/// How a column turns its values into text: as formatted, booleans as Yes/No or Y/N, enums by
	/// their Description attribute.
	/// </summary>
	public enum ColumnFormatting
	{
		Default,
		YesNo,
		YN,
		EnumDescription
	}

	/// <summary>
	/// Which items the totals row adds up.
	/// </summary>
	public enum ShowTotalsType
	{
		None,
		All,
		Checked
	}

	/// <summary>
	/// Which EnumItem property an EnumComboBox shows; the member's name is the property's name.
	/// </summary>
	public enum DisplayMemberType
	{
		Name,
		Value,
		Description,
		Both
	}

	/// <summary>
	/// Cache state of a list item.
	/// </summary>
	[Flags]
	public enum ListItemStateFlags
	{
		None = 0,
		Constructing = 0x01,
		Cached = 0x02,
		HostCached = 0x04,
		PropertyCached = 0x08
	}

	/// <summary>
	/// Options for a list hit test.
	/// </summary>
	[Flags]
	public enum ListHitTestFlags
	{
		None = 0,
		/// <summary>
		/// Take the nearest item rather than only the one under the point.
		/// </summary>
		Nearest = 0x01,
		/// <summary>
		/// Also hit items that are hidden or do not allow selection.
		/// </summary>
		SkipVisibleAllowSelect = 0x02
	}

	/// <summary>
	/// Keys that a grid cell editor hands to the grid for navigation.
	/// </summary>
	[Flags]
	public enum SpecialKeys
	{
		Default = 0,
		IgnoreUpDown = 0x01,
		LeftRight = 0x02,
		HomeEnd = 0x04
	}

	/// <summary>
	/// Alignment of a caption's text.
	/// </summary>
	public enum CaptionAlignment
	{
		Left,
		Center,
		Right
	}

	/// <summary>
	/// Whether a control can be made available to the user.
	/// </summary>
	public enum AvailabilityState
	{
		Available,
		Unavailable,
		AlwaysUnavailable
	}

	/// <summary>
	/// What a control hosted in a grid cell can do itself.
	/// </summary>
	[Flags]
	public enum ContainedControlCapabilities
	{
		Default = 0,
		/// <summary>
		/// The control paints the cell when it is not active.
		/// </summary>
		OwnerDraw = 0x01
	}
}
