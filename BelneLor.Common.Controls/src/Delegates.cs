/*
 * Declares the event handler types that the list, its header and its guide raise. Each takes the
 * sender and an event-args object for the item, sub item or column concerned. Handlers of the
 * cancel variants set Cancel to stop the action, and the raising code goes on only when none did.
 */
using System;

namespace BelneLor.Common.Controls
{
	public delegate void BeforeItemActivateEventHandler(object sender, ListItemCancelEventArgs e);
	public delegate void BeforeSelectedIndexChangeEventHandler(object sender, ListItemCancelEventArgs e);
	public delegate void BeforeRemoveItemHandler(object sender, ListItemCancelEventArgs e);
	public delegate void ListItemCancelEventHandler(object sender, ListItemCancelEventArgs e);
	public delegate void CheckedIndexChangedEventHandler(object sender, ListItemEventArgs e);
	public delegate void GuideClickEventHandler(object sender, ListItemEventArgs e);
	public delegate void HyperlinkClickEventHandler(object sender, ListItemEventArgs e);
	public delegate void ItemActivateEventHandler(object sender, ListItemEventArgs e);
	public delegate void ItemSelectedEventHandler(object sender, ListItemEventArgs e);
	public delegate void SelectedIndexChangedEventHandler(object sender, ListItemEventArgs e);
	public delegate void NewItemEventHandler(object sender, ListItemEventArgs e);
	/// <summary>
	/// Header raises BeginTrackItem, TrackItem and EndDragItem with this type; List's header and
	/// guide handlers set Cancel from AllowColumnSize, AllowItemSize and AllowColumnReorder.
	/// </summary>
	public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);
	public delegate void ItemEventHandler(object sender, ItemEventArgs e);
	public delegate void ItemHitTestEventHandler(object sender, ItemHitTestEventArgs e);
	public delegate void ItemUpdateEventHandler(object sender, ItemUpdateEventArgs e);
	public delegate void ColumnClickEventHandler(object sender, ListColumnClickEventArgs e);
	public delegate void ListItemFormatEventHandler(object sender, ListItemFormatEventArgs e);
	public delegate void ListPaintEventHandler(object sender, ListPaintEventArgs e);
}
