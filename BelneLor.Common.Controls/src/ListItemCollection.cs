using System;
using System.Collections;
using System.ComponentModel;

using BelneLor.Common.Collections;
using BelneLor.Common.Helper;
using BelneLor.Common.UI;
using BelneLor.Common.Exceptions;
using BelneLor.Common.Events;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// Collection of the items shown by a list control, bound to the list's data source.
	/// </summary>
	public class ListItemCollection : ListItemCollectionBase, IBindingListEx, IBindingList, IList, IComparer
	{
		private bool _bFiltered;
		private List _oOwner;
		private IList _oOriginalList;
		private IList _oList;
		private IBindingList _oBindingList;
		private IBindingListEx _oBindingListEx;
		private IPageNavigator _oPagingList;
		private object _oDataSource;
		private Type _oDbKeyType = typeof(BelneLor.Common.Data.DbKey);
		private int _iFiltersAdded;                // Use when adding filter collection - how many filters are applied when original item collection is not null
		private int _iIndexFiltersAddedFrom;       // Use when adding filter collection - which index from Filter Descriptors to start removing from this list items
		private int _iSortColumn;
		private ListSortDirection _eSortDirection;
		private EventHandler _oDataSourceChangedDelegate;
		private ListChangedEventHandler _oBindingListChangedDelegate;
		private Hashtable _oCache;
		private int _iPagedCount;
		private const int RESET_COUNT = -1;
		
		// Used during sorting to determine which type of comparison to make
		private bool _bTypeFound;
		private bool _bIsIComparable;
		private bool _bIsDate;
		private bool _bIsNumeric;
		private bool _bIsString;
		private bool _bInsideApplyFilter;

		#region IBindingListEx.ListChanged
		/// <summary>
		/// Occurs when the list changes or an item in the class is changed.
		/// </summary>
		event ListChangedEventHandler IBindingList.ListChanged
		{
			add { ListChanged += value; }
			remove { ListChanged -= value; }
		}
		#endregion IBindingListEx.ListChanged

		//-----------------------------------------------------------------------------
		public ListItemCollection(List list)
		{
			_oDataSourceChangedDelegate = new EventHandler(List_DataSourceChanged);
			_oBindingListChangedDelegate = new ListChangedEventHandler (BindingList_ListChanged);
			_oDataSource = null;
			_iFiltersAdded = 0;
			_iIndexFiltersAddedFrom = 0;

			this._oOwner = list;
			this._iSortColumn = 0;
			this._eSortDirection = ListSortDirection.Ascending;
			this._iPagedCount = RESET_COUNT;
			this._bTypeFound = false;

			_oOwner.DataSourceChanged += _oDataSourceChangedDelegate;

			UpdateDataSource();
		}

		#region IBindingListEx Members

		/// <summary>
		/// Handles the DataSourceChanged event of the list control
		/// </summary>
		private void List_DataSourceChanged(object sender, System.EventArgs e)
		{
			UpdateDataSource();
		}

		/// <summary>
		/// Updates the datasouce for the list.
		/// </summary>
		protected void UpdateDataSource()
		{
			if (_oOwner.DesignModeInternal) return;

			// True when the owner still has the same data source as this collection, so the rebind
			// comes from a repeated notification rather than a new source.
			bool bChanged = _oDataSource == _oOwner.DataSource;
			
			if (_oOriginalList != null)
			{
				// While a memory filter is active (the original list is held aside) and the source
				// is the same, return early unless the active binding list is the source's own
				// IBindingListEx, so the filtered view is kept.
				if (bChanged && _oBindingList != _oBindingListEx) return;

				// Put the unfiltered list back in place before it is unhooked and replaced below.
				_oBindingList = _oOriginalList as IBindingList;
				_oList = _oOriginalList;
				_oOriginalList = null;
			}

			// Keep the old list so its directly added items and its update batch can be carried
			// over to the new list.
			IBindingList oTempList = _oBindingList;
			
			// With a group member set, the previous _oDataSource is kept instead of taking the
			// owner's current source.
			if (StringHelper.IsEmpty(_oOwner.GroupMember))
				_oDataSource = _oOwner.DataSource;

			// Unhook from the old list first so no change events from it reach this collection
			// after the switch.
			if (_oBindingList != null)
				_oBindingList.ListChanged -= _oBindingListChangedDelegate;

			_oOriginalList = null;
			_oList = null;
			_oBindingList = null;
			_oBindingListEx = null;
			_oPagingList = null;
			// Cached items belong to the old list's indexes, so the cache is dropped together with
			// the lists.
			_oCache = null;

			// Filter bookkeeping is cleared only when the source really changed; a rebind to the
			// same source keeps the count of descriptors this collection added.
			if (!bChanged)
			{
				_iFiltersAdded = 0;
				_iIndexFiltersAddedFrom = 0;
			}

			if (_oDataSource == null)
			{
				// A new in-memory list is made unless there is no owner source (or a group member
				// is set) and the old list is already a BindingArrayList. In that case it is
				// reused, so items added directly survive the rebind.
				if (_oDataSource != null || _oOwner.DataSource != null && StringHelper.IsEmpty(_oOwner.GroupMember) || oTempList == null || oTempList.GetType() != typeof(BindingArrayList))
					_oBindingList = new BindingArrayList();
				else
					_oBindingList = oTempList;

				_oList = _oBindingList;
			}
			else
			{
				// With a data source, items are read from the source by index and wrapped in
				// ListItem objects on demand.
				_oList = (IList) _oDataSource;
				_oBindingList = _oDataSource as IBindingList;
				_oBindingListEx = _oDataSource as IBindingListEx;
				
				// Paging is used only when the owner allows it and the source implements
				// IPageNavigator; the page size is pushed to the source here.
				if (_oOwner.AllowPaging)
				{
					_oPagingList = _oDataSource as IPageNavigator;
					if (_oPagingList != null)
						_oPagingList.PageSize = _oOwner.PageSize;
				}
			}

			if (_oBindingList != null)
				_oBindingList.ListChanged += _oBindingListChangedDelegate;

			// Continue auto updating
			if (_oOwner.IsUpdating)
			{
				if (oTempList is BindingArrayList)
					((BindingArrayList) oTempList).EndUpdate();
				if (_oBindingList is BindingArrayList)
					((BindingArrayList) _oBindingList).BeginUpdate();
			}
		}

		/// <summary>
		/// Occurs when the paging property changes.
		/// </summary>
		internal void OnPagingChanged()
		{
			// Called when AllowPaging or PageSize changes; turning paging off drops the navigator,
			// so IsPaged becomes false.
			if (_oOwner.AllowPaging)
			{
				_oPagingList = _oDataSource as IPageNavigator;
				if (_oPagingList != null)
                    _oPagingList.PageSize = _oOwner.PageSize;
			}
			else
				_oPagingList = null;
		}

		#endregion

		#region Additional Methods
		//-----------------------------------------------------------------------------
		public void AddRange(ListItem[] items)
		{
			// Batched so the in-memory list raises one change notification for the whole range
			// instead of one per item.
			BeginUpdate();
			foreach (ListItem element in items)
				this.Add(element);
			EndUpdate();
		}

		//-----------------------------------------------------------------------------
		public void RemoveAt(int index)
		{
			ListItem item = this[index];
			if (item != null)
				this.Remove(item);
		}

		//-----------------------------------------------------------------------------
		public override void Remove(ListItem item)
		{
			// Removal needs a binding list; without one NotSupportedException is thrown.
			if (_oBindingList == null)
				ExceptionManager.ThrowNotSupportedException();

			// Selection and focus are cleared before the item leaves the list, while the owner can
			// still find it.
			item.Selected = false;

 			// Keep track of whether the item we are removing is the current 'Focused' item.
 			// If so, then we need to find another one to set 'Focused'.
 			if (item.Focused)
				this._oOwner.ResetFocus();

			_oBindingList.Remove(ToElement(item));
		}
		//-----------------------------------------------------------------------------
		#region BeginUpdate/EndUpdate
		
		/// <summary>
		/// Begins an update batch for datasource.
		/// </summary>
		public void BeginUpdate()
		{
			// Batches apply only to the in-memory list and only while no memory filter is active;
			// otherwise these calls do nothing.
			if (_oBindingList is BindingArrayList && _oOriginalList == null)
				((BindingArrayList) _oBindingList).BeginUpdate();
		}

		/// <summary>
		/// Ends an update batch for datasource.
		/// </summary>
		public void EndUpdate()
		{
            if (_oBindingList is BindingArrayList && _oOriginalList == null)
                ((BindingArrayList) _oBindingList).EndUpdate();
		}

		/// <summary>
		/// Determines if the list is updating
		/// </summary>
		internal bool IsUpdating
		{
			get { return _oBindingList is BindingArrayList && ((BindingArrayList) _oBindingList).IsUpdating; }
		}

		/// <summary>
		/// Determines if the list is paged
		/// </summary>
		internal bool IsPaged
		{
			get { return _oPagingList != null; }
		}

		private IPageNavigator PagingList
		{
			// Yields a navigator only while the owner still allows paging, even if _oPagingList
			// has not yet been cleared.
			get { return _oOwner.AllowPaging ? _oPagingList : null; }
		}
        #endregion BeginUpdate/EndUpdate
        #endregion

        #region IList Implementation
        public ListItem this[int index]
        {
            get { return GetItem(index); }
            set { SetItem(index, value); }
        }

        protected override ListItem GetItem(int index)
        {
            // Without a data source the binding list holds the ListItem objects themselves. Fixed
            // items placed first are wrapped anew on each call and never cached, and the list
            // index is shifted by the fixed count.
            if (_oDataSource == null)
            {
                if (_oOwner.FixedDataSourceFirst && _oOwner.FixedDataSource != null)
                {
                    if (index < _oOwner.FixedDataSource.Count)
                        return new ListItem(_oOwner, index, _oOwner.FixedDataSource[index]);
                    else
                        return (ListItem)_oBindingList[index - _oOwner.FixedDataSource.Count];
                }
                else
                    return (ListItem)_oBindingList[index];
            }

            // The cache is keyed by display index, not by source index.
            ListItem item = _oCache == null ? null : (ListItem)_oCache[index];

            // When paged, only the cache holds the current page, so an index outside it falls
            // through to the out-of-range exception below.
            if (item == null && PagingList == null)
            {
                // A filtered list already holds the fixed items in their place, so it is read
                // directly with no offset.
                if (_bFiltered)
                {
                    try
                    {
                        item = AddToCache(index, new ListItem(_oOwner, index, _oList[index]));
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        ExceptionManager.ThrowArgumentOutOfRangeException();
                    }
                }
                else if (_oOwner.FixedDataSourceFirst && _oOwner.FixedDataSource != null)
                {
                    try
                    {
                        item = AddToCache(index, new ListItem(_oOwner, index, _oOwner.FixedDataSource[index]));
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        // Fixed items come first, so a miss past them maps into the source.
                        // Example: 3 fixed items, index 5 reads _oList[2].
                        item = AddToCache(index, new ListItem(_oOwner, index, _oList[index - _oOwner.FixedDataSource.Count]));
                    }
                    catch (IndexOutOfRangeException)
                    {
                        item = AddToCache(index, new ListItem(_oOwner, index, _oList[index - _oOwner.FixedDataSource.Count]));
                    }
                }
                else
                {
                    try
                    {
                        item = AddToCache(index, new ListItem(_oOwner, index, _oList[index]));
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        // Fixed items come after the source. Example: 5 source items, index 7
                        // reads FixedDataSource[2]. With no fixed items the item stays null and
                        // the throw below fires.
                        if (_oOwner.FixedDataSource != null)
                            item = AddToCache(index, new ListItem(_oOwner, index, _oOwner.FixedDataSource[index - _oList.Count]));
                    }
                    catch (IndexOutOfRangeException)
                    {
                        if (_oOwner.FixedDataSource != null)
                            item = AddToCache(index, new ListItem(_oOwner, index, _oOwner.FixedDataSource[index - _oList.Count]));
                    }
                }
            }

            // A null item means the index is outside every list; callers, including both
            // enumerators, rely on this exception to detect the end.
            if (item == null)
                ExceptionManager.ThrowArgumentOutOfRangeException();

            return item;
        }

        protected override void SetItem(int index, ListItem value)
        {
            if (_oDataSource == null)
                _oBindingList[index] = value;
            else
                _oList[index] = value;
        }

        private ListItem AddToCache(int index, ListItem item)
        {
            if (_oCache == null)
                _oCache = new Hashtable();

            // Index -1 means the item's own Index is used as the key.
            int iIndex = index == -1 ? item.Index : index;
            _oCache[iIndex] = item;
            // Every cached item is announced to the owner, and RemoveFromCache announces its
            // removal, so the owner's view of loaded items matches the cache.
            _oOwner.OnItemAddInternal(item);
            return item;
        }

        private void RemoveFromCache(ListItem item)
        {
            int iIndex = item.Index;
            if (_oCache != null && _oCache.ContainsKey(iIndex))
            {
                _oCache.Remove(iIndex);
                _oOwner.OnItemRemoveInternal(item);
            }
        }

        private bool _bInsideTidyCache = false;
        private void TidyCache(bool removeAll)
        {
            if (_oCache == null)
                return;

            // Guards against reentry, since removing items notifies the owner, which may trigger
            // another tidy.
            if (_bInsideTidyCache)
                return;
            
            _bInsideTidyCache = true;

            try
            {
                int topIndex = _oOwner.TopItem,
                    bottomIndex = _oOwner.BottomItem;

                // Keys are read from a clone because RemoveFromCache changes _oCache during the
                // loop.
                Hashtable tempCache = (Hashtable)_oCache.Clone();
                foreach (int i in tempCache.Keys)
                {
                    ListItem oItem = (ListItem)_oCache[i];
                    if (oItem == null)
                    {
                        _oCache.Remove(i);
                        continue;
                    }

                    ListItemStateFlags status = oItem.State;
                    // Unless removeAll is set, an item is dropped only when it has no state beyond
                    // Cached and lies outside the visible rows from TopItem to BottomItem.
                    // Selected or otherwise flagged items stay.
                    if ((removeAll || status == ListItemStateFlags.None || status == ListItemStateFlags.Cached)
                        && (removeAll || i < topIndex || i > bottomIndex)
                        )
                    {
                        RemoveFromCache(oItem);
                    }
                }

                // After a full clear the page count must be reloaded; Count re-navigates to the
                // first page on its next read.
                if (removeAll)
                    this._iPagedCount = -1;
            }
            finally
            {
                _bInsideTidyCache = false;
            }
        }

        internal int Navigate(PageNavigation navigate, object position)
        {
            if (_oPagingList == null)
            {
                if (_oOwner.DesignModeInternal)
                    return 0;
                ExceptionManager.ThrowNotSupportedException();
            }

            // Page size and count are pushed to the source on every call, so owner changes made
            // since the last navigation take effect.
            _oPagingList.PageSize = _oOwner.PageSize;
            _oPagingList.PageCount = _oOwner.PageCount;

            object[] data = _oPagingList.Navigate(navigate, position);
            int i = 0;
            // A null result leaves the cache untouched but sets the count to 0.
            if (data != null)
            {
                // The previous page is cleared entirely, because the new page reuses display
                // indexes from 0.
                TidyCache(true);

                foreach (object item in data)
                {
                    // Cached by position within the page; the item itself is given index -1.
                    AddToCache(i, new ListItem(_oOwner, -1, item));
                    i++;
                }
            }

            _iPagedCount = i;

            return i;
        }
        #endregion

        #region IBindingListEx Implementation
        #region Filtering
        /// <summary>
        /// Gets whether you can search on the property of a object.
        /// </summary>
        /// <value>true if you can search on the property of a object; otherwise, false.</value>
        bool IBindingListEx.SupportsFiltering
        {
            get { return SupportsFilteringInternal; }
        }
        internal bool SupportsFilteringInternal
        {
            get { return _oBindingListEx != null && _oBindingListEx.SupportsFiltering; }
        }

        /// <summary>
        /// Gets whether the list is currently filtered.
        /// </summary>
        /// <value>true if the list is currently filtered; otherwise, false.</value>
        bool IBindingListEx.IsFiltered
        {
            get
            {
                if (!SupportsFilteringInternal)
                    ExceptionManager.ThrowNotSupportedException();

                return _oBindingListEx.IsFiltered;
            }
        }

        /// <summary>
        /// Gets the filter that is currently being imposed on the list.
        /// </summary>
        /// <value>The filter that is currently being imposed on the list.</value>
        FilterDescriptors IBindingListEx.FilterDescriptors
        {
            get
            {
                if (!SupportsFilteringInternal)
                    ExceptionManager.ThrowNotSupportedException();
                
                return _oBindingListEx.FilterDescriptors;
            }
        }

        /// <summary>
        /// Gets max results from query execution.
        /// </summary>
        /// <value>Max results</value>
        int IBindingListEx.MaxResults
        {
            get
            {
                if (!SupportsFilteringInternal)
                    ExceptionManager.ThrowNotSupportedException();
                
                return _oBindingListEx.MaxResults;
            }
        }

        /// <summary>
        /// Sets the filter to be used to filter the list, supporting paging.
        /// </summary>
        /// <param name="filterDescriptors">The filter descriptors composing the filter expression to value.</param>
        /// <param name="maxResults">The maximun number of rows to return from query execution.</param>
        void IBindingListEx.ApplyFilter(FilterDescriptors filterDescriptors, int maxResults)
        {
            if (!SupportsFilteringInternal)
                ExceptionManager.ThrowNotSupportedException();

            // Guards against reentry if applying the filter causes this collection to be asked to
            // filter again.
            if (_bInsideApplyFilter)
                return;
                
            this._bInsideApplyFilter = true;
            _oBindingListEx.ApplyFilter(filterDescriptors, maxResults);
            this._bInsideApplyFilter = false;
        }
        
        /// <summary>
        /// Remove the filter currently being imposed on the list.
        /// </summary>
        void IBindingListEx.RemoveFilter()
        {
            if (!SupportsFilteringInternal)
                ExceptionManager.ThrowNotSupportedException();

            _oBindingListEx.RemoveFilter();
        }

        #endregion Filtering
        #region Sorting

		/// <summary>
		/// Adds the PropertyDescriptor to the indexes used for searching.
		/// </summary>
		/// <param name="property">The System.ComponentModel.PropertyDescriptor to add to the indexes used for searching.</param>
		void IBindingList.AddIndex (PropertyDescriptor property)
		{
			if (_oBindingList != null)
				_oBindingList.AddIndex (property);
		}

		/// <summary>
		/// Sorts the list based on a System.ComponentModel.PropertyDescriptor and a System.ComponentModel.ListSortDirection.
		/// </summary>
		/// <param name="property">The System.ComponentModel.PropertyDescriptor to sort by.</param>
		/// <param name="direction">One of the System.ComponentModel.ListSortDirection values.</param>
		void IBindingList.ApplySort (PropertyDescriptor property, ListSortDirection direction)
		{
			if (_oBindingList != null)
				_oBindingList.ApplySort (property, direction);
		}

		/// <summary>
		/// Sorts the list based on a System.IComparer and a System.ComponentModel.ListSortDirection.
		/// </summary>
		/// <param name="property">The properties on which to sort.</param>
		/// <param name="direction">One of the System.ComponentModel.ListSortDirection values.</param>
		void IBindingListEx.ApplySort(string property, ListSortDirection direction)
		{
			((IBindingListEx) this).ApplySort(new string[1]{property}, direction);
		}

		/// <summary>
		/// Sorts the list based on a System.IComparer and a System.ComponentModel.ListSortDirection.
		/// </summary>
		/// <param name="properties">An array of properties on which to sort.</param>
		/// <param name="direction">One of the System.ComponentModel.ListSortDirection values.</param>
		void IBindingListEx.ApplySort (string[] properties, ListSortDirection direction)
		{
			if (!SupportsSortingInternal || _oBindingListEx == null)
				ExceptionManager.ThrowNotSupportedException();

			_oBindingListEx.ApplySort (properties, direction);
		}

		/// <summary>
		/// Gets an array of property names used by ApplySort(String, ListSortDirection)
		/// </summary>
		/// <value>An array of property names used by ApplySort(String, ListSortDirection).</value>
		string[] IBindingListEx.SortPropertyNames
		{
			get
			{
				if (!SupportsSortingInternal)
					ExceptionManager.ThrowNotSupportedException();

				if (_oBindingListEx == null)
				{
                    // With a plain IBindingList, the single sort property is returned as a
                    // one-element array, or null when none is set.
                    PropertyDescriptor oProp = ((IBindingList) this).SortProperty;
					if (oProp != null)
						return new string[1]{oProp.Name};
					else
						return null;
				}
				else
					return _oBindingListEx.SortPropertyNames;
			}
		}
        /// <summary>
        /// Removes any sort applied using ApplySort(String, ListSortDirection).
        /// </summary>
        void IBindingList.RemoveSort()
        {
            if (!SupportsSortingInternal)
                ExceptionManager.ThrowNotSupportedException();

            _oBindingList.RemoveSort();
        }
		#endregion Sorting
		
		#region Searching

		/// <summary>
		/// Returns the index of the row that has the given System.ComponentModel.PropertyDescriptor.
		/// </summary>
		/// <param name="property">The System.ComponentModel.PropertyDescriptor to search on.</param>
		/// <param name="key">The value of the property parameter to search for.</param>
		/// <returns>The index of the row that has the given PropertyDescriptor.</returns>
		int IBindingList.Find (PropertyDescriptor property, object key)
		{
			if (!SupportsSearchingInternal)
				ExceptionManager.ThrowNotSupportedException();

			return _oBindingList.Find (property, key);
		}

		#endregion Searching

		#region List Item Modification
		/// <summary>
		/// Adds a new item to the end of the collection.
		/// </summary>
		/// <returns>The new item added to the collection.</returns>
		public object AddNew()
		{
			// A bound list delegates creation to the source and returns the last item, which
			// assumes the source appends.
			if (_oOwner.DataSource != null)
			{
				if (!AllowNewInternal)
					ExceptionManager.ThrowNotSupportedException();

				_oBindingList.AddNew();
				return this[Count - 1];
			}
			else
			{
				ListItem oItem = new ListItem();
				oItem.List = _oOwner;

                // One sub item for each column after the first, so the new item has a cell for
                // every column.
                for (int i = 0, len = _oOwner.Columns.Count - 1; i < len; i++)
					oItem.SubItems.AddNew();

				_oBindingList.Add(oItem);

				// The direct list is not cached, so the owner is notified here instead of through
				// AddToCache.
				_oOwner.OnItemAddInternal(oItem);
				_oOwner.OnItemRefreshInternal(oItem);
				
				return oItem;
			}
		}

		/// <summary>
		/// Removes the PropertyDescriptor from the indexes used for searching.
		/// </summary>
		/// <param name="property">The System.ComponentModel.PropertyDescriptor to remove from the indexes used for searching.</param>
		void IBindingList.RemoveIndex(PropertyDescriptor property)
		{
			if (_oBindingList != null)
				_oBindingList.RemoveIndex(property);
		}

		/// <summary>
		/// Gets whether you can add items to the list using AddNew().
		/// </summary>
		/// <value>true if you can add items to the list using AddNew(); otherwise, false.</value>
		bool IBindingList.AllowNew
		{
			get { return AllowNewInternal; }
		}
		internal bool AllowNewInternal
		{
			get
			{
				if (IsFixedSize)
					return false;

				if (_oBindingList == null)
					return false;

				return _oBindingList.AllowNew;
			}
		}
		#endregion List Item Modification
		
		#region Sorting
		/// <summary>
		/// Gets the descriptor that represents the sort property.
		/// </summary>
		/// <value>A System.ComponentModel.PropertyDescriptor that represents the sort property.</value>
		PropertyDescriptor IBindingList.SortProperty
		{
			get
			{
				if (!SupportsSortingInternal)
					ExceptionManager.ThrowNotSupportedException();

				return _oBindingList.SortProperty;
			}
		}

		/// <summary>
		/// Gets whether the list supports sorting.
		/// </summary>
		/// <value>true if the list supports sorting; otherwise, false.</value>
		bool IBindingList.SupportsSorting
		{
			get { return SupportsSortingInternal; }
		}
		internal bool SupportsSortingInternal
		{
			get
			{
				if (_oBindingList == null) 
					return false;

				return _oBindingList.SupportsSorting;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the list is sorted.
		/// </summary>
		/// <value>true if the list is sorted; otherwise, false.</value>
		bool IBindingList.IsSorted
		{
			get
			{
				if (!SupportsSortingInternal)
					ExceptionManager.ThrowNotSupportedException();

				return _oBindingList.IsSorted;
			}
		}
		#endregion Sorting
		
		#region List Item Modification
		/// <summary>
		/// Gets whether you can remove items from the list, using Remove() or RemoveAt().
		/// </summary>
		/// <value>true if you can remove items from the list; otherwise, false.</value>
		bool IBindingList.AllowRemove
		{
			get
			{
				if (_oBindingList == null)
					return false;

				return _oBindingList.AllowRemove;
			}
		}
		#endregion List Item Modification
		
		#region Searching
		/// <summary>
		/// Gets whether the list supports searching using the Find method.
		/// </summary>
		/// <value>true if the list supports searching using the Find method; otherwise, false.</value>
		bool IBindingList.SupportsSearching
		{
			get { return SupportsSearchingInternal; }
		}
		internal bool SupportsSearchingInternal
		{
			get
			{
				if (_oBindingList == null)
					return false;

				return _oBindingList.SupportsSearching;
			}
		}
		#endregion Searching
		
		#region Sorting
		/// <summary>
		/// Gets the direction of the sort.
		/// </summary>
		/// <value>One of System.ComponentModel.ListSortDirection values.</value>
		ListSortDirection IBindingList.SortDirection
		{
			get
			{
				if (!SupportsSortingInternal)
					ExceptionManager.ThrowNotSupportedException();

				return _oBindingList.SortDirection;
			}
		}
		#endregion Sorting

		#region List Modification
		/// <summary>
		/// Occurs when the list changes or an item in the class is changed.
		/// </summary>
		public event ListChangedEventHandler ListChanged;

		//-----------------------------------------------------------------------------
		private void BindingList_ListChanged(object sender, ListChangedEventArgs e)
		{
			// We do not need to fire a changed event as the predicated DataSourceChanged event
			// will also truggle a OnListChanged which referesh the list.
			if (_oOwner.IsDataSourceChanging) return;

			switch (e.ListChangedType)
			{
				// Structural changes shift indexes, so every cached item is dropped rather than
				// re-keyed.
				case ListChangedType.Reset:
				case ListChangedType.ItemDeleted:
				case ListChangedType.ItemMoved:
					TidyCache(true);
					break;

				case ListChangedType.ItemChanged:
					if (_oCache != null)
					{
						// The changed item is refreshed if it is cached under OldIndex; otherwise
						// every cached item is refreshed. The cache is cloned since refreshing may
						// touch it.
						ListItem oItem = (ListItem) _oCache[e.OldIndex];
						if (oItem != null)
							oItem.Refresh();
						else
						{
							foreach (ListItem oTemp in ((Hashtable) _oCache.Clone()).Values)
								oTemp.Refresh();
						}
					}
					break;
			}

			OnListChanged(new ListChangedEventArgsEx(), e.ListChangedType, e.NewIndex, e.OldIndex);
		}

		//-----------------------------------------------------------------------------
		protected virtual void OnListChanged(ListChangedEventArgsEx lArgs, ListChangedType listChangedType, int newIndex, int oldIndex)
		{
			lArgs.Invoke(ListChanged, this, listChangedType, newIndex, oldIndex);
		}
		#endregion List Modification

		#region Changes to items
		/// <summary>
		/// Gets whether a System.ComponentModel.IBindingList implements the
		/// System.ComponentModel.IBindingList.ListChanged
		/// event.
		/// </summary>
		/// <value>true if a System.ComponentModel.IBindingList implements the
		/// System.ComponentModel.IBindingList.ListChanged
		/// event; otherwise, false.</value>
		bool IBindingList.SupportsChangeNotification
		{
			get
			{
				if (_oBindingList == null)
					return false;

				return _oBindingList.SupportsChangeNotification;
			}
		}

		/// <summary>
		/// Gets whether you can update items in the list.
		/// </summary>
		/// <value>true if you can update items in the list; otherwise, false.</value>
		bool IBindingList.AllowEdit
		{
			get
			{
				if (_oBindingList == null)
					return false;

				return _oBindingList.AllowEdit;
			}
		}
		#endregion Changes to items
		#endregion

		#region IList Members

		//-----------------------------------------------------------------------------
		public override void Insert(int index, ListItem item) 
		{
			item.List = _oOwner;
            // Items after the insertion point are given their new index before the insert, so
            // their Index stays in step with their position.
            for (int i = index; i < item.List.Items.Count; i++)
                _oOwner.Items[i].SetIndex(i + 1);

            _oList.Insert(index, ToElement(item));
		}

		//-----------------------------------------------------------------------------
		public void Clear()
		{
			_oList.Clear();
		}

		//-----------------------------------------------------------------------------
		public override bool Contains(ListItem item) 
		{ 
			// Fixed items are searched only when not paged, because a page never contains them.
			return _oList.Contains(ToElement(item)) || (PagingList == null && _oOwner.FixedDataSource != null && _oOwner.FixedDataSource.Contains(ToElement(item))); 
		}

		//-----------------------------------------------------------------------------
		public override int IndexOf(ListItem item) 
		{
            // Fixed items first: a hit in the source is offset by the fixed count. Example: 3
            // fixed items, source index 1 gives 4.
            if (PagingList == null && _oOwner.FixedDataSourceFirst && _oOwner.FixedDataSource != null)
            {
                int index = _oOwner.FixedDataSource.IndexOf(ToElement(item));
                if (index == -1)
                {
                    index = _oList.IndexOf(ToElement(item));
                    if (index > -1)
                        index += _oOwner.FixedDataSource.Count;
                }

                return index;
            }

			// Cached items are matched by ListItem equality first. When paged, anything not in the
			// cache is not on the current page, so the result is -1.
			if (_oCache != null)
			{ 
				foreach (DictionaryEntry entry in _oCache)
				{
					if (entry.Value.Equals(item))
						return (int) entry.Key;
				}

				if (PagingList != null)
					return -1;
			}
			
			int temp = _oList.IndexOf(ToElement(item));
			// Fixed items after the source are offset by the source count. Example: 5 source
			// items, fixed index 0 gives 5.
			if (temp == -1 && PagingList == null && _oOwner.FixedDataSource != null)
			{
				temp = _oOwner.FixedDataSource.IndexOf(ToElement(item));
				if (temp > -1)
					temp += _oList.Count;
			}

			return temp;
		} 
		
		//-----------------------------------------------------------------------------
		public override int Add(ListItem item) 
		{
			item.List = _oOwner;
			return _oList.Add(ToElement(item)); 
		}
        
		/// <summary> 
		/// Gets a System.Boolean indicating whether the System.Collections.IList is read-only
		/// </summary>
		public bool IsReadOnly 
		{
			get { return _oList.IsReadOnly; }
		}

		/// <summary> 
		/// Gets a System.Boolean indicating whether the System.Collections.IList has a fixed size
		/// </summary>
		public bool IsFixedSize 
		{
			get { return _oList.IsFixedSize; }
		}

		//-----------------------------------------------------------------------------
		public void CopyTo(Array array, int index)
		{
			_oList.CopyTo(array, index);
		}

		/// <summary> 
		/// Gets a System.Boolean indicating whether the element of the collection is synchronized
		/// </summary>
		public bool IsSynchronized 
		{
			get { return _oList.IsSynchronized; }
		}

		internal int ScrollRange
		{
			get
			{
				if (_oPagingList != null)
					return _oPagingList.ScrollRange;
				else
					return 0;
			}
		}

		//-----------------------------------------------------------------------------
		public int Count
		{
			get
			{
				if (PagingList != null)
				{
					// The first read after a reset loads the first page to learn its size.
					if (this._iPagedCount == RESET_COUNT)
						this.Navigate(PageNavigation.First, null);

					return this._iPagedCount;
				}

				// A memory-filtered list already includes matching fixed items, so they are not
				// added to the count again.
				return _bFiltered ? _oList.Count : (_oOwner.FixedDataSource == null ? _oList.Count : _oList.Count + _oOwner.FixedDataSource.Count);
			}
		}

		//-----------------------------------------------------------------------------
		/// <summary> 
		/// Gets an System.Object that can be used to synchronize access to the element
		/// </summary>
		public object SyncRoot 
		{
			get { return _oList.SyncRoot; }
		}

		//-----------------------------------------------------------------------------
		public IEnumerator GetEnumerator()
		{
			return new ListItemCollection.ListEnumerator(this);
		}

		#endregion

		#region Additional Methods
		//-----------------------------------------------------------------------------
        internal void Sort(int column, ListSortDirection direction)
		{
            _oOwner.BeginProgress(Resources.GetString("ApplyingSort"));
            try
            {
                if (_oOwner.DataSource == null)
                {
                    // Unbound lists sort in memory with this collection as comparer; column -1
                    // leaves the unbound order as it is.
                    if (column != -1)
                    {
                        _iSortColumn = column;
                        _eSortDirection = direction;

                        BindingArrayList oList = (BindingArrayList)_oBindingList;

                        oList.BeginUpdate();
                        // Clearing _bTypeFound makes the comparer pick the value type again from
                        // the first pair it sees for this column.
                        _bTypeFound = false;
                        oList.Sort(this);
                        oList.EndUpdate();
                    }
                    return;
                }
                else if (!SupportsSortingInternal)
                    return;
                
                // For a bound source, column -1 removes the sort.
                if (column == -1)
                {
                    _oBindingList.RemoveSort();
                    return;
                }

                // Get the IBindingList related column.
                ListColumn oColumn = _oOwner.Columns[column];

                // Allow sorting?
                if (!oColumn.Sortable)
                    return;

                // Apply the sorting
                string sPropertyName = StringHelper.IsEmpty(oColumn.ValueMember) ? oColumn.DisplayMember : oColumn.ValueMember;
                // Nested (dotted) property paths have no PropertyDescriptor here, so they can be
                // sorted only through IBindingListEx; otherwise nothing happens.
                if (sPropertyName.IndexOf(".") != -1)
                {
                    if (_oBindingListEx != null)
                        _oBindingListEx.ApplySort(new string[1]{sPropertyName}, direction);
                    
                    return;
                }

                PropertyDescriptor oDescriptor = _oOwner.Columns[column].PropertyDescriptor;
                if (oDescriptor != null)
                {
                    // When grouping is on, the group member follows the sort column.
                    if (!StringHelper.IsEmpty(_oOwner.GroupMember))
                        _oOwner.GroupMember = oDescriptor.Name;

                    _oBindingList.ApplySort(oDescriptor, direction);
                }
            }
            finally
            {
                _oOwner.EndProgress();
            }
		}
		
		//-----------------------------------------------------------------------------
		internal bool IsFilteredInternal
		{
			get { return _bFiltered; }
		}

		//-----------------------------------------------------------------------------
		internal void BuildListFromDataSource(object oDataSource, ref BindingArrayList oList, int iColumn, string[] strParts, FilterDescriptors oFilterDescriptors)
		{
			// Each part k of strParts is matched against column iColumn+k using descriptor k.
			// Empty parts are skipped but still advance the column. A row is kept only when every
			// non-empty part compares equal.
			if (oDataSource != null && oDataSource is IEnumerable)
			{
				foreach (object oData in (IEnumerable) oDataSource)
				{
					int iColumnTemp = iColumn;
					bool bAdd = true;
					foreach (string strPart in strParts)
					{
                        FindMatchType eMatch = FindMatchType.Whole;
						if (strPart.Length > 0)
						{
							FilterDescriptor oFilter = oFilterDescriptors[iColumnTemp - iColumn];
							ListColumn oColumn = _oOwner.Columns[iColumnTemp];

							object value = oColumn.GetPropertyDescriptor(oData.GetType(), oColumn.ActualValueMember).GetValue(oData);
							string text = (string) oColumn.GetPropertyDescriptor(oData.GetType(), oColumn.DisplayMember).GetValue(oData);

							// A partial filter matches on the start of the value instead of the
							// whole value.
							if (oFilter.Partial)
								eMatch = FindMatchType.Start;

							if (CompareItem(value, text, oFilter.Value, eMatch, false) != 0)
							{
								bAdd = false;
								break;
							}
						}
						iColumnTemp++;
					}
					if (bAdd)
						oList.Add(oData);
				}
			}
			else
			{
				// Without an enumerable source, the collection's own items are filtered by sub
				// item; a missing sub item counts as null value and text.
				foreach (ListItem oItem in this)
				{
					int iColumnTemp = iColumn;
					bool bAdd = true;

					foreach (string strPart in strParts)
					{
                        FindMatchType eMatch = FindMatchType.Whole;
						if (strPart.Length > 0)
						{
							FilterDescriptor oFilter = oFilterDescriptors[iColumnTemp - iColumn];

							object value;
							string text;
							if (iColumnTemp < oItem.SubItems.Count)
							{
								ListSubItem oSubItem = oItem.SubItems[iColumnTemp];
								value = oSubItem.Value;
								text = oSubItem.Text;
							}
							else
							{
								value = null;
								text = null;
							}

							if (oFilter.Partial)
								eMatch = FindMatchType.Start;

							if (CompareItem(value, text, oFilter.Value, eMatch, false) != 0)
							{
								bAdd = false;
								break;
							}
						}
						iColumnTemp++;
					}
					
					if (bAdd)
						oList.Add(oItem);
				}
			}
		}

		//-----------------------------------------------------------------------------
		internal void Filter(int column, object value, bool partial)
		{
			//
			// Retrieve current filter
			//
			FilterDescriptors oFilters = null;
			int currentFiltersCount = 0;

			if (_oBindingListEx != null && _oBindingListEx.SupportsFiltering)
			{
				oFilters = _oBindingListEx.FilterDescriptors;
				// Descriptors added by the previous call are excluded, so repeated calls replace
				// this collection's filter instead of stacking it on top of the source's own
				// filters.
				currentFiltersCount = oFilters == null ? 0 : oFilters.Count - _iFiltersAdded;
			}

			//
			// Auto remove last filter descriptors
			//
			int iFiltersAdded = _iFiltersAdded;
			int iIndexFiltersAddedFrom = _iIndexFiltersAddedFrom;
			_iFiltersAdded = 0;
			_iIndexFiltersAddedFrom = 0;
			_bFiltered = false;

			//
			// We need to create filter descriptors in case we have a BindingList inside
			// this List. Using a memory filter, the current original items reference will not
			// be changed. 
			//

			//
			// Calculate how many filter descriptors will apply
			//
			string[] strColumnValues = null;
			int newFiltersCount = 0;

			if (column != -1)
			{
				// A string is split by the owner's filter separators into one descriptor per
				// consecutive column from the given column. Example: with ';' as a separator,
				// "a;b" on column 2 filters column 2 by "a" and column 3 by "b".
				if (value.GetType().Equals(typeof(string)))
				{
					strColumnValues = value.ToString().Split(_oOwner.FilterSeparators.ToCharArray());
					newFiltersCount = strColumnValues.Length;
				}
				else
					newFiltersCount++;
			}

			//
			// Create filter descriptors
			//
			FilterDescriptors oNewDescriptors = null;

			// When neither existing nor new filters remain, null descriptors are passed on,
			// clearing the source filter.
			if (currentFiltersCount + newFiltersCount > 0)
			{
				oNewDescriptors = new FilterDescriptors();

				//
				// Store current filter descriptors
				//
				if (currentFiltersCount > 0)
				{
					for (int i = 0; i < currentFiltersCount; i++)
					{
						if (iFiltersAdded != 0 && i >= iIndexFiltersAddedFrom)
							oNewDescriptors.Add(oFilters[iIndexFiltersAddedFrom + (currentFiltersCount - i)]);
						else
							oNewDescriptors.Add(oFilters[i]);
					}
				}

				//
				// Add new filter descriptors
				//
				if (newFiltersCount > 0)
				{
					if (strColumnValues != null)
					{
						int iColumn = column;
						foreach (string strPart in strColumnValues)
						{
                            FilterDescriptor descriptor = new FilterDescriptor();
                            descriptor.Property = _oOwner.Columns[iColumn].PropertyDescriptor;
                            descriptor.Value = strPart;
                            descriptor.Partial = partial;
                            oNewDescriptors.Add(descriptor);

                            iColumn++;
						}
					}
					else
					{
                        FilterDescriptor newDescriptor = new FilterDescriptor();
                        oNewDescriptors.Add(newDescriptor);
                        newDescriptor.Property = _oOwner.Columns[column].PropertyDescriptor;
                        newDescriptor.Value = value;
                        newDescriptor.Partial = partial;
					}
				}

				// Records how many descriptors this call appended and where they start, so the
				// next call can exclude them.
				_iFiltersAdded = oNewDescriptors.Count - currentFiltersCount;
				_iIndexFiltersAddedFrom = currentFiltersCount;
			}

			//
			// Apply filter
			//
			bool bFiltered = false;

			// Fixed items live outside the source, so a source-side filter cannot cover them; in
			// that case the memory filter is used.
			if (_oBindingListEx != null && _oBindingListEx.SupportsFiltering && this._oOwner.FixedDataSource == null)
			{
				_oBindingListEx.ApplyFilter(oNewDescriptors, 0);
				bFiltered = true;
			}

			if (!bFiltered)
			{
				//
				// Going to use memory filter. Restore the original reference.
				//
				_iFiltersAdded = 0;
				// The memory filter always starts from the unfiltered list, not from the result of
				// an earlier filter.
				if (_oOriginalList != null)
				{
					_oBindingList = _oOriginalList as IBindingList;
					_oList = _oOriginalList;
					_oOriginalList = null;
				}

				//
				// Filter from memory
				//
				if (newFiltersCount > 0)
				{
					bFiltered = true;
					if (strColumnValues == null)
					{
						strColumnValues = new string[1];
						strColumnValues[0] = value.ToString();
					}

					//
					// Auto update may need the original reference for a reset.
					//
					if (_oOriginalList == null)
						_oOriginalList = _oList;

					BindingArrayList oList = new BindingArrayList();
					oList.BeginUpdate();

					// Go this way for all items in cache
					if (this._oOwner.FixedDataSource != null && this._oOwner.FixedDataSourceFirst)
						BuildListFromDataSource(this._oOwner.FixedDataSource, ref oList, column, strColumnValues, oNewDescriptors);

					BuildListFromDataSource(_oDataSource, ref oList, column, strColumnValues, oNewDescriptors);

					if (this._oOwner.FixedDataSource != null && !this._oOwner.FixedDataSourceFirst)
						BuildListFromDataSource(this._oOwner.FixedDataSource, ref oList, column, strColumnValues, oNewDescriptors);

					//
					// Work with filtered list items
					// 
					_oBindingList = oList;
					_oList = oList;
					oList.EndUpdate();
				}

				// Reset the index
                OnListChanged(new ListChangedEventArgsEx(), ListChangedType.Reset, -1, -1);
			}

			//
			// Reset the bindings.
			//
			_bFiltered = bFiltered;
			// Indexes change after filtering, so the page count and cache are discarded.
			_iPagedCount = RESET_COUNT;
			_oCache = null;
		}

		/// <summary>
		/// Handles the convention of DsKey Values
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private object ToElement(object value)
		{
			// With a data source the underlying list holds source objects, so a ListItem is
			// converted to the object it wraps before any list call.
			if (_oDataSource != null && value is ListItem)
				return (((ListItem) value)).DataSource;
			else
				return value;
		}

		//-----------------------------------------------------------------------------
		public int Find(int column, int fromItem, object search, FindMatchType match)
		{ 
			ListColumn oColumn = _oOwner.Columns[column]; 
			int item = -1;

			int from = fromItem;
			int to = Count - 1;

			// Word fast
			if (item == -1)
			{
				using (new WaitCursor())
				{
					// Binary search needs a sorted column and a whole match; otherwise a linear
					// search is used.
					if (oColumn.Sort == SortType.None || match != FindMatchType.Whole)
					{
						item = FindSlow(from, to, column, search, match);
						// Wraps around: when nothing is found from fromItem onward, the search
						// repeats from the top over the whole list.
						if (item == -1 && from > 0)
							item = FindSlow(0, to, column, search, match);
					}
					else 
					{
						item = FindQuick(from, to, column, search, match);
						if (item == -1 && from > 0)
							item = FindQuick(0, to, column, search, match);
					}
				}
			}
			
			return item;
		}

		//-----------------------------------------------------------------------------
		protected int FindSlow(int fromItem, int toItem, int column, object search, FindMatchType match)
		{
			// Linear scan from fromItem to toItem inclusive; -1 when nothing matches.
			int index = -1;

			// If the from item is -1 start from the beginning.
			if (fromItem == -1)
				fromItem = 0;

			while (fromItem <= toItem)
			{
				if (CompareItem(fromItem, column, search, match) == 0)
				{
					index = fromItem;
					break;
				}

				fromItem++;
			}
			
			return index;
		}

		//-----------------------------------------------------------------------------
		// Can only be used if the column is set. (Not SortType.None)
		// Do NOT to a right to left search, always start from left to right (test for nulls each time, comparition hit is to big).
		protected int FindQuick(int fromItem, int toItem, int column, object search, FindMatchType match)
		{
			int index = -1;

			int middle, start, end;

			// The comparison direction depends on the column's sort order.
			bool ascending = this._oOwner.Columns[column].Sort != SortType.Descending;

			// Apply binary search for possibly (should never be asked for a match from a slow direction, no BinarySearch method).
			middle = start = fromItem;
			end = toItem;

			// A toItem of -1 means an empty list, so no search is made.
			if (end != -1)
			{
				while (start <= end)
				{
					// Written as start plus half the span so start + end cannot overflow int.
					middle = start + (end - start) / 2;
					int comparison = CompareItem(middle, column, search, match);
					if (comparison == 0)
					{
						index = middle;
						// On a hit the search keeps going left so the first matching index is
						// found.
						end = middle - 1;
					}
		
					if (comparison < 0)
					{
						if (ascending)
							end = middle - 1;
						else
							start = middle + 1;
					}
					else if (comparison > 0)
					{
						if (ascending)
							start = middle + 1;
						else
							end = middle - 1;
					}
				}
			}

			// Check for previous item to be the same.
			if (index != -1)
			{
				// For non-whole matches, scan back while earlier rows still match, stopping at
				// fromItem.
				if (match != FindMatchType.Whole)
				{
					// Work from the found index down (make sure a lower one doesn't exist).
					for (; index > fromItem; index--)
					{
						if (CompareItem(index - 1, column, search, match) != 0)
							break;
					}
				}
			}

			return index;
		}

		//-----------------------------------------------------------------------------
		// Compares the search with a cell: below 0 when the search sorts before the cell, 0 on a
		// match, above 0 after it. A Start match compares only as many characters as the search
		// has; text is compared without regard to case unless caseSensitive.
		protected int CompareItem(object value, string text, object search, FindMatchType match, bool caseSensitive)
		{
			if (search == null)
				return value == null ? 0 : -1;
			if (!(search is string) && value != null && value.GetType() == search.GetType() && value is IComparable && match == FindMatchType.Whole)
				return ((IComparable) search).CompareTo(value);

			string strSearch = search.ToString();
			string strItem = text != null ? text : (value == null ? string.Empty : value.ToString());
			if (match == FindMatchType.Start && strItem.Length > strSearch.Length)
				strItem = strItem.Substring(0, strSearch.Length);
			return String.Compare(strSearch, strItem, !caseSensitive);
		}

		//-----------------------------------------------------------------------------
		protected int CompareItem(int item, int column, object search, FindMatchType match)
		{ 
            ListSubItem oSubItem = this[item].SubItems[column];
			return CompareItem(oSubItem.Value,oSubItem.Text, search, match, false);
		}

        //-----------------------------------------------------------------------------
        internal class ListItemCollectionEnumerator : IEnumerator
        {
            private ListItemCollection _oOwner;
            private int _iIndex;
            private ListItem _oCurrent;

            //-----------------------------------------------------------------------------
            public ListItemCollectionEnumerator(ListItemCollection owner)
            {
                this._oOwner = owner;
                this.Reset();
            }

            //-----------------------------------------------------------------------------
            public void Reset()
            {
                this._iIndex = 0; this._oCurrent = null;
            }

            //-----------------------------------------------------------------------------
            public bool MoveNext()
            {
                try
                {
                    // The indexer throws ArgumentOutOfRangeException past the last item, and that
                    // ends the enumeration.
                    this._oCurrent = this._oOwner[this._iIndex];
                    this._iIndex++;
                }
                catch (ArgumentOutOfRangeException)
                {
                    this._oCurrent = null;
                }

                return this._oCurrent != null;
            }

            //-----------------------------------------------------------------------------
            public Object Current
            {
                get { return this._oCurrent; }
            }
        }
		#endregion

		#region IList Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return new ListItemCollectionEnumerator(this);
		}

		#endregion

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			int iResult = -1;

			ListItem oX = (ListItem) x;
			ListItem oY = (ListItem) y;

			// The comparison kind is chosen from the first pair and reused for the whole sort;
			// Sort resets _bTypeFound before each sort.
			if (!_bTypeFound)
			{
				_bTypeFound = true;
				_bIsIComparable = false;
				_bIsDate = false;
				_bIsNumeric = false;
				_bIsString = false;

				if (oX.SubItems[this._iSortColumn].Value is IComparable && oY.SubItems[this._iSortColumn].Value is IComparable)
					_bIsIComparable = true;
				else
				{
					// Probing order is date, then decimal, then string. A parse failure on the
					// first pair moves on to the next kind.
					try 
					{ 
						iResult = CompareDateTime(oX, oY);
						_bIsDate = true;
					} 
					catch 
					{
						try
						{
							iResult = CompareDecimal(oX, oY);
							_bIsNumeric = true;
						}
						catch
						{
							iResult = CompareString (oX, oY);
							_bIsString = true;
						}
					}
				}
			}

			if (_bIsIComparable)
				iResult = CompareIComparable(oX, oY);

			if (_bIsDate)
				iResult = CompareDateTime(oX, oY);

			if (_bIsNumeric)
				iResult = CompareDecimal(oX, oY);

			if (_bIsString)
                iResult = CompareString(oX, oY);

			// Descending only flips the sign; equal items stay 0.
			if (iResult != 0 && _eSortDirection == ListSortDirection.Descending)
				iResult = iResult < 0 ? 1 : -1;

			return iResult;
		}

		public int CompareIComparable(ListItem oX, ListItem oY)
		{
			IComparable x = (IComparable) oX.SubItems[this._iSortColumn].Value;
			IComparable y = (IComparable) oY.SubItems[this._iSortColumn].Value;
			return x.CompareTo(y);
		}


		public int CompareDateTime(ListItem oX, ListItem oY)
		{
			// A row with no sub item in the sort column sorts as DateTime.MinValue. Text that
			// fails to parse throws during the sort.
			DateTime x = DateTime.MinValue;
			DateTime y = DateTime.MinValue;

            if (_iSortColumn < oX.SubItems.Count)
                x = DateTime.Parse(oX.SubItems[this._iSortColumn].Text);

            if (_iSortColumn < oY.SubItems.Count)
                y = DateTime.Parse(oY.SubItems[this._iSortColumn].Text);

			return DateTime.Compare(x, y); 
		}

		public int CompareDecimal(ListItem oX, ListItem oY)
		{
			// A missing sub item counts as 0; unparsable text throws.
			decimal x = 0.0m;
			decimal y = 0.0m;

			if (_iSortColumn < oX.SubItems.Count)
				x = decimal.Parse (oX.SubItems[this._iSortColumn].Text);

			if (_iSortColumn < oY.SubItems.Count)            
				y = decimal.Parse (oY.SubItems[this._iSortColumn].Text);
			
			return decimal.Compare(x,y);
		}


        public int CompareString(ListItem oX, ListItem oY)
        {
            // A missing sub item counts as an empty string. The comparison uses the current
            // culture.
            string x = string.Empty;
            string y = string.Empty;

            if (_iSortColumn < oX.SubItems.Count)
                x = oX.SubItems[this._iSortColumn].Text;

            if (_iSortColumn < oY.SubItems.Count)            
                y = oY.SubItems[this._iSortColumn].Text;

            return x.CompareTo(y);
        }
    
		#endregion

		#region Custom Enumerator Classes
        private class ListEnumerator : IEnumerator
        {
            private ListItemCollection _oOwner;
            private int _iIndex;
            private ListItem _oCurrent;

            public ListEnumerator(ListItemCollection owner)
            {
                this._oOwner = owner;
                Reset();
            }

            public void Reset()
            {
                _iIndex = 0;
                _oCurrent = null;
            }

            public bool MoveNext()
            {
                try
                {
                    // The end is found when the indexer throws ArgumentOutOfRangeException; Count
                    // is never read, so a paged list is not reloaded.
                    this._oCurrent = _oOwner[_iIndex];
                    _iIndex++;
                }
                catch (ArgumentOutOfRangeException)
                {
                    _oCurrent = null;
                }

                return this._oCurrent != null;
            }

            public Object Current
            {
                get { return _oCurrent; }
            }
        }
		#endregion
	}
}
