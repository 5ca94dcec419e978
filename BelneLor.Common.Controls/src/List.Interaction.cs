using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

namespace BelneLor.Common.Controls
{
	// Summary:
	//  List control.
	public partial class List : Control, System.ComponentModel.ISupportInitialize, IAvailability, ISupportsThemes
	{
		// --- Operations ---

		// Summary:
		//  Selects or deselects an item and possibly subitem
		protected virtual bool SelectItem(int fromItem, int toItem, int subItem, SelectItemFlags flags)
		{
			// -1 in fromItem means clear everything; toItem and subItem are ignored then. The
			// return value is true when the selection change took effect with focus.
			if (fromItem == -1)
			{
				// Clear selection
				this.SelectedItems.Clear();
				return true;
			}

			// Order matters: FullRowSelect is checked afterwards, so subItem -1 wins over 0.
			if (_oLayout.CanOnlySelectFirstSubItem)
			{
				// Force subItem to main
				subItem = 0;
			}

			// subItem -1 means the whole row rather than a single cell.
			if (this.FullRowSelect)
			{
				// Select subItem -1 => item
				subItem = -1;
			}

			// Swap if required
			if (fromItem > toItem)
			{
				// Normalises the range so the loop always runs upward. A reversed range selects
				// the same items.
				int t = toItem;
				toItem = fromItem;
				fromItem = t;
			}

			// Semports to do special handling of things if selecting a few at a time.
			bool bItemsChanged = false;

			// Determine if we should change state
			bool bChangeState = true;
			bool isFocused = IsFocused;
			bool bItemSet = false;

			SelectItemFlags tempFlags = flags;
			for ( ; fromItem <= toItem; ++fromItem)
			{
				bool bTargetState = true;

				// Determine operation
				bool fSel;
				ListItem oDesc = _oItems[fromItem];
				int thisSubItem = subItem;
				if (thisSubItem != -1)
				{
					int numSubs = oDesc.SubItems.Count;
					// A subItem past this row's last cell is clamped to its last cell, because
					// rows may hold fewer subitems than there are columns.
					if (thisSubItem >= numSubs) // SANITY CHECK
					{
						thisSubItem = numSubs-1;
					}
				}
				fSel = (thisSubItem == -1 ? oDesc.Selected : oDesc.SubItems[thisSubItem].Selected);

				// Toggle state if object is already selected
				if ((tempFlags & SelectItemFlags.Toggle) != 0 && this.AllowMultiSelectInternal != MultiSelect.None)
				{
					// Toggle only inverts state when multi-select is enabled; otherwise the target
					// is always selected.
					bTargetState = !fSel;
				}


				// Determine if the item state is allowed to change
				bool bStateChanging = true;
				if (bTargetState)
				{
					// Allow the program to cancel the de/selection of an item
					bool oldFocus = SetState(StateFlags.ControlledFocus, true);
					bStateChanging = !OnBeforeSelectedIndexChange(fromItem, thisSubItem);
					// Refresh the object if the client modified it
					if (this.BeforeSelectedIndexChange != null)
					{
						// A handler may have replaced the item, so it is fetched again by index.
						oDesc = _oItems[fromItem];
					}
					SetState(StateFlags.ControlledFocus, oldFocus);
				}


				if (bStateChanging)
				{
					// Other selections are cleared only once, on the first item whose change is
					// allowed.
					if (!bItemSet)
					{
						// We will be changing the selection. First ensure no other items are selected...
						bItemSet = true;
						
						bool fClear = true;
						// If doing a mouse "hover select", don't clear any other items. This
						// makes the control act like the explorer drive listing.
						if ((tempFlags & SelectItemFlags.SkipSelect) != 0)
						{
							fClear = false;
						}
						else if (this.AllowMultiSelectInternal != MultiSelect.None && toItem - fromItem == 0 && (flags & SelectItemFlags.SkipControlModifier) == 0 && ((Control.ModifierKeys & Keys.Control) != 0))
						{
							// If a LMB was down and Control key, do open standard Windows view behaviour in layout view by toggling flag is set.  (#45843)
							fClear = false;
							tempFlags |= SelectItemFlags.Toggle;
							bTargetState = !fSel;							
						}
						

						// Eliminate any other active items
						if (fClear)
						{
							// Clone so events don't cause recursive problem but reset ItemData so search is not n^2
							ListSelectedItemCollection items = (ListSelectedItemCollection)this.SelectedItems.Clone();
							items.ResetIndices();
							foreach(ListItem oTrav in items)
							{
								int index = oTrav.Index;
								// Deselect only if it's before or after the range we're messing with
								if (fromItem > index || toItem < index)
								{
									oTrav.Selected = false;
									if (((tempFlags & SelectItemFlags.SkipFocus) == 0) && (oDesc.Focused))
									{
										oTrav.Focused = false;
									}
								}
							}
						}
					}

					if (thisSubItem == -1)
					{
						// Set focus item if needed
						if ((tempFlags & SelectItemFlags.SkipFocus) == 0
							&& ((toItem == fromItem) && ((tempFlags & SelectItemFlags.EnsureVisible) != 0) | isFocused))
						{
							// NOTE: work around possible listview problem (see MR 84951)
							oDesc.Focused = true;
							if (this.Focused)
							{
								// If focus did not stick, for example because a handler refused
								// it, the select step below is skipped.
								bStateChanging = oDesc.Focused;
							}
							else
							{
								bChangeState = false;
							}
							bItemsChanged = true;
						}

						if (bStateChanging && ((tempFlags & SelectItemFlags.SkipSelect) == 0 || (tempFlags & SelectItemFlags.Toggle) != 0))
						{
							bool fOld = GetState(StateFlags.InsideControlledItemSelect);

							// Set select state if required
							if (bTargetState)
							{
								// InsideControlledItemSelect marks selection changes made from
								// here. The old value is restored so nested calls keep their
								// state.
								SetState(StateFlags.InsideControlledItemSelect, true);
							}
							// Set item state
							oDesc.Selected = bTargetState;
							// Selecting the whole row clears any single-cell selection on it.
							oDesc.SelectedSubItem = null;

							SetState(StateFlags.InsideControlledItemSelect, fOld);
						}
					}
					else
					{
						ListSubItem subItemTemp = oDesc.SubItems[thisSubItem];
						// Set focus item if needed				
						if (((flags & SelectItemFlags.SkipFocus) == 0) && (toItem == fromItem))
						{
							subItemTemp.Focused = true;
							try
							{
								// Setting Focused can raise events that remove items, so the item
								// is fetched again. If the index is gone, the call fails.
								oDesc = _oItems[fromItem];
							}
							catch (ArgumentOutOfRangeException)
							{
								return false;
							}
							subItemTemp = oDesc.SubItems[thisSubItem];
							bStateChanging = subItemTemp.Focused;
							if (!bStateChanging && isFocused && !IsFocused)
							{
								// Workaround for setting focused subItem before control receives focus.
								// When the control receives focus, its subitems aren't marked as focused 
								// so subitem will be highlighted but not with focus rect. Doesn't affect
								// if control already has focus. (#67026)
								this.EnsureFocused();	// Fire ControlledFocusGot
								if (this.FocusedSubItem != null && this.FocusedSubItem != subItemTemp)
								{
									this.FocusedSubItem.Selected = false;
								}
								subItemTemp.Focused = true; // was false coz zero focusitemsubitem

								bStateChanging = subItemTemp.Focused;
							}
							if (bStateChanging)
							{
								oDesc.Focused = true;
							}
						}


						if (bStateChanging)
						{
							if (((tempFlags & SelectItemFlags.SkipSelect) == 0) || (tempFlags & SelectItemFlags.Toggle) != 0)
							{
								bool fOld = GetState(StateFlags.InsideControlledItemSelect);

								// Set select state if required
								if (bTargetState)
								{
									SetState(StateFlags.InsideControlledItemSelect, true);
								}
								// Set sub-item state
								subItemTemp.Selected = bTargetState;

								SetState(StateFlags.InsideControlledItemSelect, fOld);
							}
						}
					} // end else main or subItem select
				} // end else state changed

				// Remove SelectState flag if deselecting
				if (!bStateChanging)
				{
					// After a refused change, the list does not scroll to the range end.
					tempFlags &= ~SelectItemFlags.EnsureVisible;
				}
			}

			// toItem beyond the item count means the list shrank during events, so the call
			// reports no change.
			if (toItem < this._oItems.Count)
			{
				// Scroll visible. Always use item, not subitem. Bug 12184.
				if ((tempFlags & SelectItemFlags.EnsureVisible) != 0)
				{
					ListItem thisItem = this._oItems[toItem];
					EnsureVisible(thisItem);
					if (!this.FullRowSelect)
					{
						// With FullRowSelect this line is not reached, because subItem would be -1
						// there.
						EnsureVisible(thisItem.SubItems[subItem]);
					}
				}
			}
			else
			{
				bChangeState = false;
			}

			// NOTE: work around possible listbox problem (see MR 84951)
			if (bChangeState && bItemsChanged && !IsFocused)
				bChangeState = false;

			return bChangeState;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
            base.OnMouseWheel(e);

            // Wheel movement pages through data only when the paging scrollbar is shown. Any
            // positive delta moves up one step.
            if (_pagingScrollBar.Visible)
			{
                if (e.Delta > 0)
			    {
				    _pagingScrollBar.MoveThumbUp();
			    }
			    else
			    {
                    _pagingScrollBar.MoveThumbDown();
                }
            }
		}

		// Summary:
		//  Selects the clicked row; Shift extends from the row first clicked while keys are held
		protected override void OnMouseDown(MouseEventArgs e)
		{
			ListHitTest hitTest = new ListHitTest(e.X, e.Y);
			if (e.Button == MouseButtons.Left && HitTest(ref hitTest))
			{
				EnsureFocused();
				bool extend = AllowMultiSelectInternal != MultiSelect.None && (Control.ModifierKeys & Keys.Shift) != 0;
				if (!extend || _iFirstSelectedItemInMouseKeyDown == -1)
				{
					_iFirstSelectedItemInMouseKeyDown = extend && FocusedItem != null ? FocusedItem.Index : hitTest.item;
				}
				SelectItem(_iFirstSelectedItemInMouseKeyDown, hitTest.item, hitTest.subItem, SelectItemFlags.EnsureVisible);
			}
			base.OnMouseDown(e);
		}

		// Summary:
		//  Hit test, returns true if hit
		public bool HitTest(ref ListHitTest hitTest)
		{
			// Determine items in view
			int i = TopItem;
			int biv = this.BottomItem;
			Rectangle r = GetWorkArea();
			bool hitItem = false;
			bool doneHightTest = false;

			// Clear hit test result
			hitTest.oItem = null;
			hitTest.oSubItem = null;
			hitTest.total = -1;


			// Test each item
			for ( ; i <= biv && !doneHightTest; ++i)
			{
				if (i >= Items.Count)
				{
					// Bottom item can lie past the end on a partly filled last screen.
					break;	// Avoid danger
				}
				// Check for hit in this item
				ListItem oDesc = _oItems[i];

				// Determine item rectangle
				Rectangle rItem = GetClientRect(GetItemRect(oDesc, TopItem, r));
				Rectangle rEach = rItem;

				// Test hit
				if (rItem.Contains(hitTest.x, hitTest.y))
				{
					if ((hitTest.flags & ListHitTestFlags.SkipVisibleAllowSelect) == 0)	// bug 29826 
					{
						// Determine if item is visible and selectable
						if (!oDesc.Visible || !oDesc.AllowSelect)
						{
							if ((hitTest.flags & ListHitTestFlags.Nearest) == 0)
							{
								continue;
							}
							// With Nearest, a hit on a hidden or unselectable row moves to the
							// next valid row below it.
							if (!AdjustToNextValidItem(ref i, true))
							{
								break;
							}
							oDesc = _oItems[i];
						}
					}

					// We hit this item
					hitTest.oItem = oDesc;
					doneHightTest = true;

					// Default to main window
					int subItem = 0;

					// Test subitems
					if (!this._oLayout.CanOnlySelectFirstSubItem)
					{
						// -1 means the row was hit but no cell.
						subItem = -1;
						int n, subItems = this._oColumns.Count;
						int actualSubItem = oDesc.SubItems.Count;
						if (subItems > actualSubItem)
						{
							// Fewer actual subitems than we can handle
							subItems = actualSubItem;
						}

						for (n = 0; n < subItems; ++n)
						{
							// Get column description
							ListColumn oColumn = Columns[n];
							if (!oColumn.Visible || !oColumn.AllowSelect)
							{
								continue;
							}
							int order = oColumn.Order;
							if (order >= oDesc.SubItems.Count)
							{
								// Not configured
								if ((hitTest.flags & ListHitTestFlags.Nearest) == 0)
								{
									continue;
								}
								// With Nearest, a column missing from this row maps to the row's
								// last subitem.
								subItem = _header.OrderToIndex(oDesc.SubItems.Count - 1);
								break;
							}

							ListSubItem oSubDesc = oDesc.SubItems[order];
							if (_oLayout.ShowSubItemsVertically)
							{
								rItem = new Rectangle(rEach.Left, rEach.Top + (DefaultItemHeight * (order)), CardWidth, DefaultItemHeight);
							}
							else
							{
								rItem = this.GetColumnRect(n, r);
							}

							// Adjust rectangle for subitem spanning
							AdjustSubItemRectForSpan(oSubDesc, ref rItem);

							Rectangle rSubItem = GetSubItemRect(oSubDesc);
							// The column supplies the horizontal span and the subitem supplies the
							// vertical one, since rows may be taller than a single cell.
							rItem = new Rectangle(rItem.Left, rSubItem.Top, rItem.Width, rSubItem.Height);

							// Test subitem representative rectangle
							if (hitTest.x >= rItem.Left && hitTest.x <= rItem.Right && hitTest.y >= rItem.Top && hitTest.y <= rItem.Bottom)
							{
								if ((hitTest.flags & ListHitTestFlags.SkipVisibleAllowSelect) == 0)
								{
									if (!oSubDesc.Visible || !oSubDesc.AllowSelect)
									{
										if ((hitTest.flags & ListHitTestFlags.Nearest) == 0)
										{
											continue;
										}
										if (!AdjustSubItemToNextValidSubItem(oDesc, ref order, true))
										{
											break;
										}
										n = _header.OrderToIndex(order);
									}
								}
								subItem = n;
								break;
							}
						}
					}

					// Check the box?
					// Only if column is 0; on different columns, just select without checking item  #57849
					if (ShowCheckBoxes && subItem == 0 && oDesc.AllowCheck
						 && hitTest.x >= rItem.Left + 2 && hitTest.x <= rItem.Left + FULL_CHECKBOX_CX)
					{
						hitTest.checkBox = true;
					}

					// Single click to expand
					if ((ShowAsTreeViewInternal && subItem == 0 && oDesc.HasChildren)
						 || (this.View == View.Card && subItem == 0))
					{

						int iLevel = hitTest.oItem.IndentationLevel;
						// Only if column is 0; on different columns, just select without checking item  #57849
						if (hitTest.x >= rItem.Left + 2 + iLevel * TREEVIEW_INDENT_WIDTH
							 + (ShowCheckBoxes ? FULL_CHECKBOX_CX : 0))
						{
							if (hitTest.x <= rItem.Left + 2 + (iLevel + 1) * TREEVIEW_INDENT_WIDTH
								 + (ShowCheckBoxes ? FULL_CHECKBOX_CX : 0))
							{
								hitTest.treeButton = true;
							}
						}
					}

					if (subItem != -1)
					{
						hitTest.oSubItem = oDesc.SubItems[subItem];
					}

					// Hit
					hitItem = subItem != -1;
				}
			}


			// Check totals
			Rectangle totalsRect = GetWorkArea();
			if (this.ShowGuide)
			{
				totalsRect.X -= this.Guide.Width;
			}
			totalsRect.Y = totalsRect.Bottom;
			totalsRect.Height = this.ClientSize.Height - totalsRect.Top;
			totalsRect.Width = this.ClientSize.Width;
			for (int col = 0; this.Columns != null && col < this.Columns.Count; ++col)
			{
				Rectangle columnRect = GetColumnRect(col, r);
				columnRect.Y = totalsRect.Top;
				columnRect.Height = totalsRect.Height;
				if (columnRect.Contains(hitTest.x, hitTest.y))
				{
					hitTest.total = col;
					break;
				}
			}

			return hitItem;
		}


		// Optionally select subitem. Search (in 'forwards' direction)
		// Must handle IndexOutOfRange exception
		protected bool AdjustToNextValidItem(ref int item, bool forwards)
		{
			ListItem oDesc = null;
			int itemCount = Items.Count;
			// A forward start past Count never equals Count, so the caller must pass an index
			// within range.
			while (forwards ? item != itemCount : item >= 0)  // ensure associated immed. bef. inc. call
			{
				if (item >= 0)
					oDesc = _oItems[item];

				// Determine if item is visible and selectable
				if (oDesc != null && oDesc.Visible && oDesc.AllowSelect)
				{
					break;
				}
				if (forwards)
					++item;
				else
					--item;
			}
			return (forwards ? item != itemCount : item >= 0);
		}


		// Optionally select subitem. Search (in 'forwards' direction)
		// Rejigged so callers have indexes, so keep for any one else who uses it
		// Must handle IndexOutOfRange exception
		protected bool AdjustSubItemToNextValidSubItem(ListItem item,
			ref int subItem, bool forwards)
		{
			// The same walk over subitems. The start index must lie within range, because it is
			// used before the bounds test.
			int subItemCount = item.SubItems.Count;
			while (forwards ?  subItem != subItemCount :  subItem >= 0) // ensure associated immed. bef. inc. call
			{
				// Determine if item is visible and selectable
                ListSubItem oDesc = item.SubItems[subItem];
			if (oDesc.Visible && oDesc.AllowSelect)
				{
					break;
				}
				if (forwards)
					++subItem;
				else
					--subItem;
			}
			return (forwards ? subItem != subItemCount : subItem >= 0);
		}

		// Summary:
		//  Gets a value indicating whether the list can be updated.
		private bool CanUpdate
		{
			get
			{
				// Painting is skipped without a handle, during a column update or data-source
				// change, or while hidden outside the designer.
				return (IsHandleCreated && _oColumns != null && !_oColumns.IsUpdating
						  && (DesignMode || GetState(StateFlags.Visible))
						  && !IsDataSourceChanging);
			}
		}

		// Summary:
		//  Invalidates an item
		private void InvalidateItem(int item)
		{
			try
			{
				if (CanUpdate)
				{
					// Data-source events may pass an index that no longer exists. That is
					// tolerated here.
					InvalidateItem(this.Items[item]);
				}
			}
			catch (ArgumentOutOfRangeException)
			{
				// Ignore events from data source, e.g. OnDataSourceRowPosChange going out of sync (#51768)
			}
		}

		// Summary:
		//  Invalidates an item
		private void InvalidateItem(ListItem item)
		{
			// Only rows on screen are invalidated.
			if (CanUpdate && (item.Index >= TopItem && item.Index <= BottomItem))
			{
				// Prevent multiple invalidations in the same cycle
				int index = item.Index;
				// _iUpdateItem blocks re-entrant invalidation of the same row. The old value is
				// restored afterwards.
				if (index != _iUpdateItem) 
				{
					int o = _iUpdateItem;
					_iUpdateItem = index; // local static

                    // Fix redraw problem with tree view in card view (#55973)
					if (this.View == View.Card)
					{
						// In card view the whole control is repainted.
						Invalidate();
					}
					else
					{
                        Invalidate(GetItemRect(item), false);
					}					
					_iUpdateItem = o;
				}
			}
		}

		// Summary:
		//  Invalidates a subitem using indexes
		private void InvalidateSubItem(int item, int subItem)
		{
			InvalidateSubItem(this.Items[item].SubItems[subItem]);
		}

		// Summary:
		//  Invalidates a subitem using descriptor
		private void InvalidateSubItem(ListSubItem subItem)
		{
			if (CanUpdate)
			{
				// Use curly braces are temporаry to use local variables without interferring with the enclosing scope
				{
					// Prevent multiple invalidations in the same cycle
					int index = subItem.ListItem.Index;
					int j = subItem.Index;
					if (index != _iUpdateItem || j != _iUpdateSubItem) 
					{
						int o1 = _iUpdateItem;
						int o2 = _iUpdateSubItem;
						_iUpdateItem = index; // local static
						_iUpdateSubItem = j;
						Rectangle rect = GetSubItemRect(subItem);
						if (subItem.Index > 0 && this.View == View.Card)
						{
							// In card view, a cell past the first also repaints the label area to
							// its left, the width of column 0, starting 2 px lower.
							rect = new Rectangle(rect.Left - this.Columns[0].Width, rect.Top + 2, rect.Width + this.Columns[0].Width, rect.Height);
						}
						Invalidate(rect, false);
						_iUpdateItem = o1;
						_iUpdateSubItem = o2;
					}
				}
			}
		}

		// Summary:
		//  Called when the selected items collection for this control changes
		private void SelectedItems_ListChanged(object sender, ListChangedEventArgs e)
		{
			int index;
			switch (e.ListChangedType)
			{
				case ListChangedType.ItemAdded:
				{
					// Invalidate item
					ListItem oItem = SelectedItems[e.NewIndex];
					index = oItem.Index;
					InvalidateItem(oItem);
					break;
				}
				case ListChangedType.ItemChanged:
				{
					ListItem oItem = SelectedItems[e.OldIndex];
					index = oItem.Index;
					InvalidateItem(oItem);
					break;
				}
				case ListChangedType.ItemMoved:
					index = SelectedItems[e.NewIndex].Index;
					Invalidate(false);
					break;
				case ListChangedType.ItemDeleted:
				{
					// The deleted entry is no longer in the list, so its index comes from
					// LastRemoved.
					index = SelectedItems.LastRemoved.Index;
					if (index >= TopItem && index <= BottomItem)
					{
						InvalidateItem(index);
					}
					break;
				}
				default: // ListChangedType.Reset:
					index = -1;
					Invalidate(false);
					break;
			}
			OnSelectedIndexChanged(index, -1);
		}

		// Summary:
		//  Called when the checked items collection for this control changes
		private void CheckedItems_ListChanged(object sender, ListChangedEventArgs e)
		{
			CheckedItemsListChangedInternal(sender, e);
		}
		internal void CheckedItemsListChangedInternal(object sender, ListChangedEventArgs e)
		{
			int index;
			switch (e.ListChangedType)
			{
				case ListChangedType.ItemAdded:
				{
					// A null sender marks a call from ListItem.Undo; then OldIndex holds the row
					// index, not a collection index.
					if (sender == null)
					{
						// Called from ListItem.Undo
						index = e.OldIndex;
						InvalidateItem(index);
					}
					else
					{
						// Called from Items_ListChanged
						ListItem oItem = CheckedItems[e.NewIndex];
						InvalidateItem(oItem);
						index = oItem.Index;
					}
					break;
				}
				case ListChangedType.ItemChanged:
                {
                    if (sender == null)
                    {
                        // ListItem_CheckStateChanged, called from ListItem.Undo

                        index = e.OldIndex;
                        InvalidateItem(index);    
                    }
                    else
				    {
					    ListItem oItem = CheckedItems[e.OldIndex];
					    InvalidateItem(oItem);
					    index = oItem.Index;
				    }
					break;
                }
				case ListChangedType.ItemMoved:
					if (sender == null)
					{
						index = e.OldIndex;
					}
					else
					{
						index = CheckedItems[e.NewIndex].Index;
					}
					Invalidate(false);
					break;
				case ListChangedType.ItemDeleted:
				{
					if (sender == null)
					{
						index = e.OldIndex;
					}
					else
					{
						index = CheckedItems.LastRemoved.Index;
					}
					InvalidateItem(index);
					break;
				}
				default: // e.ListChangedType: Reset or other
					index = -1;
					Invalidate(false);
					break;
			}
		    // Totals over checked rows are recomputed on every check change.
		    if (ShowTotals == ShowTotalsType.Checked)
		    {
                ResetTotals();
                Invalidate();
		    }
			OnCheckedIndexChanged(index, -1);
		}

		// Summary:
		//  Called when a guide item is clicked
		private void _guide_ItemClick(object sender, ItemEventArgs e)
		{
			if (!EnsureFocused())
			{
				return;
			}
			// The guide index is screen-relative; one is subtracted for the header row. A row past
			// the bottom clears the selection.
			int item = TopItem + e.Item;
			if (this.ShowHeader)
			{
				item--;
			}
			if (item > BottomItem)
			{
				item = -1;
			}
			SelectItem(item, 0, SelectItemFlags.Toggle);

			//Bug 20061: get rid of 'stale' click marks on guide when clicking on blank space a second time to select no items
			if (item != -1)
			{
				OnGuideClick(item, -1);
			}
		}

		// Summary:
		//  Called when the control receives input focus
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			InvalidateFocus();

			// Invalidate all selected rows; duplicate invalidation doesn't occur if already on LoseFocus
			if (_oSelectedItems != null && _oSelectedItems.Count > 0)
			{
				foreach (ListItem item in _oSelectedItems)
				{
					InvalidateItem(item);
				}
			}
		}

		// Summary:
		//  Called when the control lose input focus
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			InvalidateFocus();

            // Invalidate all selected rows; duplicate invalidation doesn't occur if already on LoseFocus
            if (_oSelectedItems != null && _oSelectedItems.Count > 0)
            {
                foreach (ListItem item in _oSelectedItems)
                {
                    InvalidateItem(item);
                }
            }
        }


		// Summary:
		//  Invalidates focused item and subitem
		private void InvalidateFocus()
		{
			if (FocusedItem != null)
			{
				InvalidateItem(FocusedItem);
			}
			if (FocusedSubItem != null)
			{
				InvalidateSubItem(FocusedSubItem);
			}
		}

		// Summary:
		//  Called when UI cues are changed
		protected override void OnChangeUICues(UICuesEventArgs e)
		{
			// Are we changing the focus cue?
			if (e.ChangeFocus)
			{
				// Yes, set the appropriate state
				SetState(StateFlags.ShowFocus, e.ShowFocus);

				// Redraw focused item
				InvalidateFocus();
			}
			base.OnChangeUICues(e);
		}

		// Summary:
		//  Scroll horizontal and vertical scrollbars so item is entirely visible
		public void EnsureVisible(ListItem item)
		{
			// Check if we can update
			if (!CanUpdate)
			{
				// Can't update now
				return;
			}
			int i = item.Index;

			// Determine visibility
			Rectangle r = GetItemRect(item);
			if (r.IsEmpty || IsItemPartiallyVisible(item))
			{
				// Card view scrolls by one item per step; other views scroll by a whole line of
				// ItemsAcross items.
				int across = (this.View == View.Card ? 1 : _oLayout.ItemsAcross);
				int top = AdjustIndexForTopItem(TopItem);

				// Check top
				if (i < top)
				{
					// Target above the top scrolls it to the top line.
					TopItem = AdjustIndexForTopItem(i);
					return;
				}

				// NOTE: Used to do a check if the item is after bottom item but this resulted in
				// behaviour that still required more scrolling than using this approach and scrolled further
				// than needed with enough perseverance. Plus it was surplus to requirements.

				// Check bottom
				// This approach needs to find the position (first item index top left of screen) such that the focus item
				// is completely visible. TopItem takes that index and divides it by Items across for the vertical scroll
				// To do this start 1 up and count until the item clips the bottom of the window. Then scroll by that much.
				// Very inefficient, but it works (and only when you're changing focused item)
				// Not sure why infinite loop can occur. Might be due to hand wave shenanigans/hacks in IsItemPartiallyVisible
				int count = Items.Count;
				if (this.View == View.Card)
				{
					do
					{
						// May be multiple items per line
						r = GetItemRect(top);
						int left = r.Left;
						do
						{
							++top;
							if (top >= count)						
							{
								break;
							}
							r = GetItemRect(top);
						} while (r.Left == left);
						if (top >= count)
						{
							break;
						}
						r = GetItemRect(item, top);
					} while (r.IsEmpty || IsItemPartiallyVisible(item, top));
				}
				else
				{
					// Steps the top down one line at a time until the item is fully visible or the
					// list ends; when it ends, nothing scrolls.
					do
					{
						// Continue, top incremented by across count
						top += across;
						if (top >= count)						
						{
							break;
						}
						r = GetItemRect(item, top);
					} while (r.IsEmpty || IsItemPartiallyVisible(item, top));
				}
				if (top >= count)						
				{
					return;
				}

				TopItem = top;
			}
		}

		private int AdjustIndexForTopItem(int index) {
			int across = _oLayout.ItemsAcross;
			// Rounds down to the start of its line. Example with 4 across: 10 gives 8.
			return (index / across) * across;
		}

		// Summary:
		//  Scroll horizontal scrollbar so the subitem is entirely visible
		public void EnsureVisible(ListSubItem subItem)
		{
			EnsureVisible(subItem.ListItem);

			// Check vertical visibility
			int item = subItem.ListItem.Index;
			int subCol = subItem.Index;
			if (GetSubItemRect(subItem).IsEmpty || IsSubItemPartiallyVisible(item, subCol))
			{
				// Get column rect and visible rect
				if (this.View == View.Card)
				{
					_horzScrollBar.Value = GetItemRect(item, 0).Left;
				}
				else
				{
					Rectangle r = GetColumnRectInternal(subCol);
					AdjustSubItemRectForSpan(subItem, ref r);
					Rectangle v = GetWorkArea();

					// Determine horizontal scrolling difference
					if ((r.Left - _horzScrollBar.Value) < 0)
					{
						_horzScrollBar.Value = r.Left;
					}
					else if ((r.Right - v.Width) > 0)
					{
						_horzScrollBar.Value = (r.Right - v.Width);
					}
				}

				RecalcLayout();
			}
		}


		// Summary:
		//  Returns true when we can accept character input
		protected override bool IsInputChar(char charCode)
		{
			bool accept = false;
			if (ShowCheckBoxes && charCode == ' ') 
			{
				// Allow check box toggling
				accept = true;
			}
			else 
			{
				// Accept real characters
				accept = !Char.IsControl(charCode) && !char.IsWhiteSpace(charCode);
			}
			return accept;
		}

		// Summary:
		//  Processes a dialog key
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Process local keys
			bool processedKey = false;
			switch (keyData)
			{
				// Return and Space are not handled here; Return stays with the form's default
				// button.
				case Keys.Return:	// Keep form default button as control value (#52557)
				case Keys.Space:	// Keep Space for whatever we do in ProcessKey
					break;
				default:
					processedKey = ProcessKey(keyData);
					break;
			}

			// Let base handle the key
			if (!processedKey)
			{
				processedKey = base.ProcessDialogKey(keyData);
			}

			return processedKey;
		}

		// Summary:
		//  Called when a key is pressed
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Local processing
			if (!ProcessChar(e.KeyChar))
			{
				base.OnKeyPress(e);
			}
		}

		// Summary:
		//  Called when a key is pressed
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Local processing
			if (!ProcessKey(e.KeyData))
			{
				base.OnKeyDown(e);
			}
		}

		// Summary:
		//  Called when a key release is pressed
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			// The key-down anchor of a mouse selection ends when any key is released.
			_iFirstSelectedItemInMouseKeyDown = -1;
		}

		// Summary:
		//  Local process keyboard character
		private bool ProcessChar(char ch)
		{
			if (ch == ' ')
			{
				// Are we in checkbox show mode?
				if (this._oFocusedItem != null && ShowCheckBoxes && this._oFocusedItem.AllowCheck)
				{
					// Yes, toggle item state
					this._oFocusedItem.Checked = !this._oFocusedItem.Checked;
					return true;
				}
				return false;
			}

			// Validate input character
			bool alphaNum = Char.IsLetterOrDigit(ch);
			if (!alphaNum)
			{
				return false;
			}

			// Build search string
			string s = _strSearch;
			// A new search starts when the timer has lapsed or the same single letter is repeated,
			// so repeated presses search again from that letter. The search ends after 1000 ms
			// without input.
			if (_oSearchTimer == null || (_strSearch.Length == 1 && _strSearch[0] == ch))
			{
				// Replace
				if (_oSearchTimer != null) 
				{
					_oSearchTimer.Dispose();
				}
				_oSearchTimer = new System.Threading.Timer(OnKeyboardInactiveTimer, null, 1000, 1000);
				s = ch.ToString();
			} 
			else
			{
				// Update existing timer
				_oSearchTimer.Change(1000, 1000);
				s += ch.ToString();
			}

			// Search
			int item = Find(s, FindMatchType.Start);
			// If no item is found on this page, paging searches the data source. Selection is
			// cleared first unless SingleClick mode is on.
			if (item == -1 && AllowPaging)
			{
				//When jumping over multiple pages with multiple selection enabled, search (Control+click) was selecting extra items
				if (this.AllowMultiSelectInternal != MultiSelect.SingleClick)
				{
					SelectedItems.Clear();
				}
				if (Navigate(PageNavigation.JumpFirstFind, s) == false)
				{
					Navigate(PageNavigation.FindInIncomplete, null);
				}
			}
			if (item != -1)
			{
				SelectItem(item, 0, SelectItemFlags.EnsureVisible);
				_strSearch = s;
			}
			else
			{
				// A failed search resets the text, so the next key starts over.
				_strSearch = "";
			}

			return true;
		}

		// Summary:
		//  Called when keyboard activity for search times-out
		private void OnKeyboardInactiveTimer(object state)
		{
			// Called on a timer thread; the search state is only reset on the UI thread.
			if (InvokeRequired)
			{
				try
				{
					BeginInvoke(new TimerCallback(OnKeyboardInactiveTimer), state);
				}
				catch (InvalidOperationException)
				{
					// Control handle is gone; nothing to reset.
				}
				return;
			}
			if (_oSearchTimer != null)
			{
				_oSearchTimer.Change(-1, -1);
				_oSearchTimer.Dispose();
				_oSearchTimer = null;
			}
			_strSearch = "";
		}

		// Summary:
		//  Procees tab key by moving to next subitem and item or treeview node
		//
		protected virtual bool ProcessTabKey(bool forward)
		{
			// Get currently focused subitem
			ListSubItem subItem = this.FocusedSubItem;
			Keys mockKey;
			if (subItem != null)
			{
				ListItem item = subItem.ListItem;

				int i = item.Index;
				int sub = subItem.Index;

				// Find a new focused item
				if (forward)
				{
					sub++;
				}
				else
				{
					sub--;
				}
				// Past the last valid cell, or back on the same one, it moves to the next row. It
				// returns false at the list end instead of wrapping.
				if (!AdjustSubItemToNextValidSubItem(item, ref sub, forward) || sub == subItem.Index)
				{
					// Advance to next item
					if (forward)
					{
						i++;
					}
					else
					{
						i--;
					}
					// Avoid wrapping around 
					if (!AdjustToNextValidItem(ref i, forward) || i == item.Index)
					{
						return false;
					}
				}
			}

			// Do the same as an arrow key would (bug 34382)
			// keep potentially changed front/if tabbing, as does listview
			if (ShowAsTreeView && forward)
			{
				// Disable treeview temporarily to avoid it taking mock key
				ShowAsTreeView = false;
				// Reverse the correct arrow key depending on if tabbing forwards to imitate the arrow key tabbing would
				// Note: Right arrow will send focus to the tree view node if it has children and is collapsed
                mockKey = (forward ? Keys.Right : Keys.Left);
                bool processed = ProcessKey(mockKey);
				ShowAsTreeView = true;
				return processed;
			}
			else
			{
                mockKey = (forward ? Keys.Right : Keys.Left);
                return ProcessKey(mockKey);
            }
		}

		// Summary:
		//  Process keyboard
		protected virtual bool ProcessKey(Keys keyData)
		{
			if (AllowPaging && ProcessKeyPaged(ref keyData))
			{
				return true;
			}
			return ProcessKeyNonPaged(keyData);
		}

		/// <summary>
		/// Handles paging keys at page boundaries and may rewrite keyData to Home or End for the
		/// non-paged step. It returns true only when the key is fully handled here.
		/// </summary>
		private bool ProcessKeyPaged(ref Keys keyData)
		{
			bool fForcePageDown = false;	// If upon navigation up finds no items because FocusedItem is zero, should fake pagedown keystroke to simulate behaviour
			// Strips modifier bits so Shift or Ctrl with an arrow key still matches the cases
			// below.
			keyData &= Keys.KeyCode;
			switch (keyData)
			{
				case Keys.Space:
					if (this._oFocusedItem != null && ShowCheckBoxes && this._oFocusedItem.AllowCheck)
					{
						this._oFocusedItem.Checked = !this._oFocusedItem.Checked;
						return true;
					}
					break;
				case Keys.Home:
					Navigate(PageNavigation.JumpFirst, null);
					break;
				case Keys.End:
					Navigate(PageNavigation.JumpLast, null);
					break;
				case Keys.Up:
					// Special navigation for page top boundary
					if (this.FocusedItem != null && this.FocusedItem.Index == 0)
					{
						try
						{
							if (Navigate(PageNavigation.PageUp, null) == false)
							{
								Navigate(PageNavigation.JumpFirst, null);
								keyData = Keys.Home;
							}
						}
						catch (ArgumentOutOfRangeException)
						{
							// NOTE: seems to be an issue with first call on the client side only that whipes out the items collection and returns an out of range value where it thinks the focused item is -1
							// Quick workaround to check (should get focused sub item index so no issue) and do home key by default if out of range
							Navigate(PageNavigation.JumpFirst, null);
							keyData = Keys.Home;
							fForcePageDown = true;
						}
					}
					break;
				case Keys.Down:
					// Special navigation for page bottom boundary
					if (this.FocusedItem != null && this.FocusedItem.Index == this.Items.Count - 1)
					{
						try
						{
							if (Navigate(PageNavigation.PageDown, null) == false)
							{
								Navigate(PageNavigation.JumpLast, null);
								keyData = Keys.End;
							}
						}
							// incase never called PageUp, which detects zeroth item and then reads JumpFirst as zero (bug 35209)
						catch (ArgumentOutOfRangeException)
						{
							Navigate(PageNavigation.JumpLast, null);
							keyData = Keys.End;
						}
					}
					break;
				case Keys.PageUp:
					// Do page change if needed
					if (this.FocusedItem != null && ((this.FocusedItem.Index - this.GetVertPageSize()) < 0))
					{
						try
						{
							if (Navigate(PageNavigation.PageUpFind, this.FocusedItem.DataSource))
							{
								fForcePageDown = true;
							}
							else
							{
								Navigate(PageNavigation.JumpFirst, null);
								keyData = Keys.Home;
							}
						}
						catch (ArgumentOutOfRangeException)
						{
							Navigate(PageNavigation.JumpFirst, null);
							keyData = Keys.Home;
						}
					}
					break;
				case Keys.PageDown:
					// Do page change if needed
					if (this.FocusedItem != null && ((this.FocusedItem.Index + this.GetVertPageSize()) >= this.Items.Count))
					{
						try
						{
							if (Navigate(PageNavigation.PageDownFind, this.FocusedItem.DataSource))
							{
								fForcePageDown = true;
							}
							else
							{
								Navigate(PageNavigation.JumpLast, null);
								keyData = Keys.End;
							}
						}
						catch (ArgumentOutOfRangeException)
						{
							Navigate(PageNavigation.JumpLast, null);
							keyData = Keys.End;
							fForcePageDown = true;
						}
					}
					break;
			} // end switch (keyData)

			return fForcePageDown;
		}

		/// <summary>
		/// Pages the items collection; a returned index of 0 or less counts as failure. A result
		/// below PageSize is a partial page: page moves are then refused, and Find or JumpFirstFind
		/// fall back to JumpLast.
		/// </summary>
		private bool Navigate(PageNavigation navigate, object position)
		{
			bool isPage = (navigate == PageNavigation.PageDown || navigate == PageNavigation.PageUp);
			bool isPageFind = (navigate == PageNavigation.PageDownFind || navigate == PageNavigation.PageUpFind);
			ListItem item = this.FocusedItem;
			ListSubItem subItem = this.FocusedSubItem; // optimization
			int pageSize = ((isPage || isPageFind) ? GetVertPageSize() : 0);

			// Navigate the control
			int index = Items.Navigate(navigate, position);
			bool ok = (index > 0);

			// Handle special case for partial page
			if (ok && index < this.PageSize)
			{
				if (isPage || isPageFind)
				{
					ok = false;
				}
				else if (navigate == PageNavigation.Find || navigate == PageNavigation.JumpFirstFind)
				{
					ok = Navigate(PageNavigation.JumpLast, null);
					navigate = PageNavigation.JumpLast;
				}
			}

			if (ok)
			{
				// Find new focused item
				if (item != null)
				{
					// Using positions adjust for page change
					if (isPage || isPageFind)
					{
						int i, pageCount = this.PageSize;
						int absCount = pageCount * this.PageCount;
						if (isPageFind)
						{
							// Page by position
							if (navigate == PageNavigation.PageDownFind)
							{
								i = pageSize;
							}
							else
							{
								i = index - pageSize - 1;
							}
						}
						else
						{
							// Page at boundary
							if (navigate == PageNavigation.PageDown)
							{
								i = pageCount - 1;
							}
							else
							{
								// When the index equals PageSize * (PageCount + 1), the remainder
								// formula would not apply, so focus goes to PageSize * PageCount
								// instead.
								if (index != (absCount + pageCount)) //Bug 13606 (modified fault addition) - fault here when navigate to an 18xx item that is not on 15,16,17 positions page and pagesize = 15
								{
									// Works out the focus row after PageUp from the returned
									// index. Example with PageSize 15: index 40 gives 40 % 15 +
									// (40 / 15 - 1) * 15 = 10 + 15 = 25.
									i = index % pageCount + ((index / pageCount) - 1) * pageCount;
								}
								else
								{
									i = absCount;
								}
							}
						}
						item = Items[i];
					}
					else // Other cases
					{
						switch (navigate)
						{
							case PageNavigation.JumpFirst:
							case PageNavigation.JumpFirstFind:
							case PageNavigation.Find:
							case PageNavigation.FindInIncomplete:
								item = Items[0];
								break;
							case PageNavigation.JumpLast:
								item = Items[Items.Count - 1];
								// Sets isPageFind so the TopItem step below also runs for
								// JumpLast.
								isPageFind = true;	// Force vertical scroll to valid bottom
								break;
						}
					}
				}

				if (item != null)
				{
					// Determine positioning
					if (isPage || isPageFind)
					{
						int top = 0;
						switch (navigate)
						{
							case PageNavigation.PageUpFind:
								top = item.Index;
								break;
							case PageNavigation.PageDownFind:
								top = 0;
								break;
							case PageNavigation.PageUp:
								top = item.Index;
								break;
							case PageNavigation.PageDown:
							case PageNavigation.JumpLast:
								// Moves the top back one page so the focused item ends up on the
								// bottom row. A negative result is clamped to 0 below.
								top = item.Index - this.PageSize; // Ensures focused on last
								break;
						}
						if (top < 0)	// Guard for positions overlap
						{
							top = 0;	
						}
						this.TopItem = top;
					}

					// If ctrl key selected this item is done in listview code that we circumvent,
					if ((Control.ModifierKeys & Keys.Control) == 0)
					{
						SelectItem(item.Index, (this.FocusedSubItem == null ? 0 : this.FocusedSubItem.Index), SelectItemFlags.EnsureVisible); 
						if (_oFocusedItem != null && _oFocusedItem.Index == item.Index && item.Index != -1)
						{
							// If full row then FocusedItem point to last listitem whereas last subitem is focused
							_oFocusedItem = Items[item.Index];
							_oFocusedSubItem = (subItem == null ? null : this.FocusedItem.SubItems[subItem.Index]);
						}
					}
					else
					{
						// Only ensured visible in full row, not as a subitem (if ctrl key)
						item.Focused = true;
						EnsureVisible(item);
					}
					// Sanity checks
					RecalcLayout(RecalcLayoutFlags.AlwaysRefresh);
				}
			} 
			return ok;
		}
	} // end class List
} // end namespace
