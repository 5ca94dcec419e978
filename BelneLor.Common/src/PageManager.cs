using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Reflection;

using BelneLor.Common;
using BelneLor.Common.Exceptions;
using BelneLor.Common.Helper;
using BelneLor.Common.Collections;
using BelneLor.Common.Contexts;
using BelneLor.Common.Data;

namespace BelneLor.Common
{
	/// <summary>
	/// The PageManager class comprises the data to fill a page of data. The PageManager class uses the IPagingList interface
	/// to retrieve data on a page by page basis.
	/// </summary>
	public class PageManager : IDisposable, IEnumerable
	{
		/// <summary>
		/// Defaults are stored per session context under DEFAULTS_KEY, so each session can change
		/// its page size or the paging switch without affecting others.
		/// </summary>
		private class PageManagerDefaults 
		{
			private int _iPageSize = _iConfigPageSize;

			private bool _bEnabledPaging = _bConfigEnabledPaging;

			public PageManagerDefaults() {}

			public int PageSize 
			{
				get 
				{
					return _iPageSize;
				}
				set 
				{
					_iPageSize = value;
				}
			}

			public bool EnabledPaging 
			{
				get 
				{
					return _bEnabledPaging;
				}
				set 
				{
					_bEnabledPaging = value;
				}
			}
		}

		private const int DEFAULT_PAGESIZE = 256;
		private const int DEFAULT_SCROLL_RANGE = 5;
		/// <summary>
		/// This key must stay unique within the session context, or a different object stored under
		/// it would be replaced by fresh defaults.
		/// </summary>
		private const string DEFAULTS_KEY = "BelneLor.Common.PageManager.PageManagerDefaults";

		private static int _iConfigPageSize = DEFAULT_PAGESIZE;
		private static bool _bConfigEnabledPaging = true;

		private IPagingList _oDataSource;
		private ListSortDirection _eSortDirection;
		private PageNavigation _eCurrentNavigation;
		private object[] _oBuffer;

		private int _iPageSize;
		private int _iPageCount;
		private object[] _oData;
		private int _iMaxResultsLastRead;
		private string[] _strTopKey;
		private string[] _strBottomKey;
		private object[] _oFilterValues;
		private int _iScrollRange;
		private bool _bReversed;

		/// <summary>
		/// App settings are read once when this type is first touched, and every session's
		/// defaults start from them.
		/// </summary>
		static PageManager() 
		{
			if (ConfigurationManager.AppSettings[Resources.PAGESIZE] != null) 
			{
				_iConfigPageSize = Convert.ToInt32(ConfigurationManager.AppSettings[Resources.PAGESIZE]);
			}

			if (ConfigurationManager.AppSettings[Resources.ENABLEPAGING] != null) 
			{
				_bConfigEnabledPaging = Convert.ToBoolean(ConfigurationManager.AppSettings[Resources.ENABLEPAGING]);
			}
		}

		public PageManager(IPagingList dataSource)
		{
			_oDataSource = dataSource;
			_eSortDirection = dataSource.SortDirection;
			_eCurrentNavigation = PageNavigation.None;
			_iPageSize = PAGE_SIZE;
			_iPageCount = 1;
			_oData = null;
			_iScrollRange = DEFAULT_SCROLL_RANGE;
			_iMaxResultsLastRead = 0;
		}

		public static int PAGE_SIZE 
		{
			get 
			{
				return GetPageManagerDefaults().PageSize;
			}
			set 
			{
				GetPageManagerDefaults().PageSize = value;
			}
		}

		public static bool ENABLE_PAGING 
		{
			get 
			{
				return GetPageManagerDefaults().EnabledPaging;
			}
			set 
			{
				GetPageManagerDefaults().EnabledPaging = value;
			}
		}

		/// <summary>
		/// A first read creates the defaults and stores them, so later reads in the same session
		/// return the same instance.
		/// </summary>
		private static PageManagerDefaults GetPageManagerDefaults() 
		{
			PageManagerDefaults defaults = SessionContext.Context.GetData(DEFAULTS_KEY) as PageManagerDefaults;
			if (defaults == null) 
			{
				defaults = new PageManagerDefaults();
				SessionContext.Context.SetData(DEFAULTS_KEY, defaults);
			}
			return defaults;
		}

		public int PageSize 
		{
			get 
			{
				return _iPageSize;
			}
			set 
			{
				// A larger page size drops the read buffer so it is rebuilt at the new size; a
				// smaller size reuses the existing buffer.
				if (_iPageSize != value) 
				{
					if (value > _iPageSize) 
					{
						_oBuffer = null;
					}
					_iPageSize = value;
				}
			}
		}

		public int PageCount 
		{
			get 
			{
				return _iPageCount;
			}
			set 
			{
				// Any change in page count drops the buffer, because its size is pageSize *
				// pageCount + 1.
				if (_iPageCount != value) 
				{
					_oBuffer = null;
					_iPageCount = value;
				}
			}
		}

		public PageNavigation Navigation 
		{
			get 
			{
				return _eCurrentNavigation;
			}
		}

		public int Length 
		{
			get 
			{
				if (_oData != null) 
				{
					return _oData.Length;
				}
				return 0;
			}
		}

		public object this[int index] 
		{
			get 
			{
				return _oData[index];
			}
		}

		public int ScrollRange 
		{
			get 
			{
				return _iScrollRange;
			}
		}

		public object[] Data 
		{
			get 
			{
				return _oData;
			}
		}

		/// <summary>
		/// Removes an item from the list.
		/// </summary>
		public void RemoveAt(int index)
		{
			if (index < 0 || index >= _oData.Length) 
			{
				ExceptionManager.ThrowInvalidArgumentException();
			}
			
			int iLength = _oData.Length;
			
			if (iLength == 1) 
			{
				_oData = new object[0];
			}
			else 
			{
				object[] oCopy = _oData;
				_oData = new object[iLength - 1];

				if (index > 0) 
				{
					Array.Copy(oCopy, 0, _oData, 0, index);
				}
				
				if (index + 1 < iLength) 
				{
					Array.Copy(oCopy, index + 1, _oData, index, iLength - (index + 1));
				}
			}
		}

		public void Remove(object value)
		{
			if (_oData == null) 
			{
				ExceptionManager.ThrowInvalidArgumentException();
			}

			int iIndex = IndexOf(value);

			if (iIndex == -1) 
			{
				ExceptionManager.ThrowInvalidArgumentException();
			}

			RemoveAt(iIndex);
		}

		public bool Contains(object value)
		{
			return IndexOf(value) != -1;
		}
		
		/// <summary>
		/// Returns the index of an item in the list, or -1 if it is not present.
		/// </summary>
		public int IndexOf(object value)
		{
			// Matching uses reference equality, so an equal but separate object is not found.
			if (_oData == null)
			{
				return -1;
			}

			int iIndex = 0;
			foreach (object o in _oData)
			{
				if (value == o)
				{
					break;
				}

				iIndex++;
			}

			if (iIndex != _oData.Length)
			{
				return iIndex;
			}

			return -1;
		}
		
		/// <summary>
		/// Moves the cursor in the result set to the new position and reads Page
		///	</summary>
		///	<param name="navigate">Navigation option</param>
		///	<param name="position"> Seek, Find, Move to this position</param>
		public int Navigate(PageNavigation navigate, object position)
		{
			PropertyDescriptor[] asortProperties = _oDataSource.SortProperty;
			ListSortDirection eSortDirection = _eSortDirection;
			FilterDescriptors oFilters = _oDataSource.FilterDescriptors;
			int iFilterMax = _oDataSource.MaxResults;

			FilterDescriptors oPagingFilter;
			// Example: a page size of 256 with 2 pages reads 512 rows, or 513 when the first row
			// has to be skipped.
			int iMaxResults = _iPageSize * _iPageCount;
			bool bSkipFirst = false;
			bool bForward = true;
			// With no position and no current data, most modes fall back to Home.
			navigate = CheckNavigationMode(navigate, position);

			//Determine whether to read toward the beginning or the end of the data
			if (navigate == PageNavigation.IsEmpty || navigate == PageNavigation.Home || navigate == PageNavigation.End) 
			{
				oPagingFilter = oFilters;
				if (navigate == PageNavigation.End) 
				{
					// End reads from the last row by reversing the sort, and the rows are put back
					// in order further down.
					eSortDirection = (ListSortDirection)(eSortDirection == ListSortDirection.Descending ? ListSortDirection.Ascending : ListSortDirection.Descending);
					bForward = false;
				}
			}
			else 
			{
				//Add a seek description to fetch the next row after the last one on the current page
				oPagingFilter = new FilterDescriptors();
				oPagingFilter.AddRange(oFilters);
				// The seek filter is appended to a copy of the user's filters, so the source's own
				// filter collection is never modified.
				oPagingFilter.Add(CreatePagingFilter(navigate, position, asortProperties, eSortDirection));

				//Determine whether to seek forward or backward in the data
				if (navigate == PageNavigation.Up || navigate == PageNavigation.PageUp) 
				{
					eSortDirection = (ListSortDirection)(eSortDirection == ListSortDirection.Descending ? ListSortDirection.Ascending : ListSortDirection.Descending);
					bForward = false;
				}
			}

			//Set the sort direction to read from the beginning or the end
			if (bForward == _bReversed) 
			{
				_oDataSource.ReverseSort();
				_bReversed = !bForward;
			}

			switch (navigate) 
			{
				case PageNavigation.None:
					break;
				case PageNavigation.Down:
				case PageNavigation.Enumerate:
				case PageNavigation.Up:
					// Down, Enumerate and Up start at the row that is already shown, so one extra
					// row is read and that boundary row is dropped if its keys match.
					iMaxResults += 1;
					bSkipFirst = true;
					break;
			}

			if (navigate == PageNavigation.IsEmpty)
			{
				// An emptiness check only needs to know whether at least one row exists.
				iMaxResults = 1;
			}

			//Read from data source
			_oDataSource.ApplyFilter(oPagingFilter, iMaxResults);

			//Select Max Results entries from returned data
			int iFilterCount = GetFilterCount();

			if (_oBuffer == null) 
			{
				_oBuffer = new object[_iPageSize * _iPageCount + 1];
			}

			int iCount = 0;
			int iStored = 0;

			foreach (object oCurrent in _oDataSource) 
			{
				// Only the first returned row is compared with the saved seek keys from
				// _oFilterValues. Any later row is stored even if it matches.
				if (bSkipFirst && navigate != PageNavigation.None) 
				{
					bSkipFirst = false;
					
					//Do not need to compare against the position until all of the
					//filter criteria except for the last one are checked.
					bool bMatch = true;
					for (int i = 0; i < iFilterCount && bMatch; i++) 
					{
						PropertyDescriptor currentSortProperty = asortProperties[i];
						object currentSortPropertyVal = null;
						
						if (currentSortProperty != null) 
						{
							currentSortPropertyVal = currentSortProperty.GetValue(oCurrent);
						}

						IComparable comparablePosition = _oFilterValues[i] as IComparable;
						if (comparablePosition == null) 
						{
							bMatch &= currentSortPropertyVal == _oFilterValues[i];
						}
						else 
						{
							bMatch &= (comparablePosition.CompareTo(currentSortPropertyVal) == 0);
						}
					}

					if (bMatch) 
					{
						if (navigate == PageNavigation.Enumerate) 
						{
							// This lowers iMaxResults, but nothing after the loop reads it.
							iMaxResults--;
						}
						continue;
					}
				}

				_oBuffer[iCount++] = oCurrent;
				iStored++;
			}
			
			//Store values to look for at end
			string[] arrOfLastResult = null;
			if (navigate == PageNavigation.MoveTo || navigate == PageNavigation.Enumerate) 
			{
				arrOfLastResult = new string[iFilterCount];
				if (_oFilterValues != null) 
				{
					for (int i = 0; i < iFilterCount; i++) 
					{
						object oVal = _oFilterValues[i];
						if (oVal == null)
						{
							arrOfLastResult[i] = null;
						}
						else 
						{
							arrOfLastResult[i] = oVal.ToString();
						}
					}
				}
			}

			//Restore Order of results
			if (!bForward) 
			{
				// Rows that were read backwards are reversed so the page is always in the user's
				// sort order.
				Array.Reverse(_oBuffer, 0, iStored);
			}

			//Setup the new set of data
			//new data has
			//data after last result returned from filter
			//requested page
			//forward looking buffer
			//relocated existing page if up or down navigation
			int iPageCount = iStored;
			object[] oOldData = _oData;
			_oData = null;

			//check for navigation Home need to rebuild the last results data
			if (navigate == PageNavigation.Home || navigate == PageNavigation.Enumerate) 
			{
				// Home and Enumerate record how many rows were read, for later reads.
				_iMaxResultsLastRead = iStored;
			}

			if (iStored > 0) 
			{

				int oldPageCount = oOldData == null ? 0 : oOldData.Length;

				// At most one page of old rows is kept around the newly read rows.
				if (oldPageCount > _iPageSize) 
				{
					oldPageCount = _iPageSize;
				}

				if (navigate == PageNavigation.Down || navigate == PageNavigation.Up) 
				{
					// Example: going Down with 256 old rows and 100 new rows gives 356 rows, the
					// old page first and the new rows after it.
					iStored += oldPageCount;
				}

				//cut old data to page size or move new data to after old
				_oData = new object[iStored];

				int iStart = 0;
				if (oOldData != null) 
				{
					if (navigate == PageNavigation.Down) 
					{
						Array.Copy(oOldData, oOldData.Length - oldPageCount, _oData, 0, oldPageCount);
						iStart = oldPageCount;
					}
					else if (navigate == PageNavigation.Up) 
					{
						// On Up the new rows are placed first, and the old page follows from index
						// iPageCount.
						Array.Copy(oOldData, 0, _oData, iPageCount, oldPageCount);
					}
				}

				//Copy New Data
				int iTrace = 0;
				while (iTrace < iPageCount) 
				{
					_oData[iStart++] = _oBuffer[iTrace++];
				}

				//Store Keys, the first record returned from the data source and the similarity check on the 
				//sort keys
				if (iFilterCount > 0 && navigate != PageNavigation.IsEmpty) 
				{
					// The top key is taken on Home or on a short backward read, which means the
					// start of the data was reached. The bottom key is taken on End or a short
					// forward read.
					if (navigate == PageNavigation.Home || (!bForward && (iStored < _iPageSize))) 
					{
						_strTopKey = new string[iFilterCount];
						for (int i = 0; i < iFilterCount; i++) 
						{
							PropertyDescriptor sortDescriptor = asortProperties[i];
							string keyValue = null;

							if (sortDescriptor != null) 
							{
								// A null sort value for this row throws here.
								keyValue = sortDescriptor.GetValue(_oData[0]).ToString();
							}
							_strTopKey[i] = keyValue;
						}
					}

					if (navigate == PageNavigation.End || (bForward && (iStored < _iPageSize))) 
					{
						_strBottomKey = new string[iFilterCount];
						for (int i = 0; i < iFilterCount; i++) 
						{
							PropertyDescriptor sortDescriptor = asortProperties[i];
							string keyValue = null;

							if (sortDescriptor != null) 
							{
								keyValue = sortDescriptor.GetValue(_oData[_oData.Length - 1]).ToString();
							}
							_strBottomKey[i] = keyValue;
						}
					}
				}
			}

			//Set the data source back to the original sort direction
			if (_bReversed != false) 
			{
				_oDataSource.ReverseSort();
				_bReversed = false;
			}

			//Apply the original filter.  This will clear the seek paging filter and restore
			//the original filters as requested by user.
			_oDataSource.ApplyFilter(oFilters, iFilterMax);

			_eCurrentNavigation = navigate;

			// An empty read leaves Data as an empty array instead of null, so Length and
			// enumeration keep working.
			if (_oData == null) 
			{
				_oData = new object[0];
			}
			return iPageCount;
		}

		//Returns the filter required to search for the beginning, end or next result set
		private FilterDescriptor CreatePagingFilter(PageNavigation navigate, object position, PropertyDescriptor[] sortProperties, ListSortDirection sortDirection)
		{
			//Get the sorted properties
			int iCount = GetFilterCount();
			FilterDescriptor oPagingDescriptor = new FilterDescriptor();
			FilterDescriptors oPagingFilters = new FilterDescriptors();
			oPagingDescriptor.Value = oPagingFilters;
			oPagingFilters.LogicalOperator = LogicalOperator.Or;
			ArrayList oPagingStore = new ArrayList();

			int iInnerCount = iCount;
			for (int j = 0; j < iCount; j++) 
			{
				FilterDescriptors innerFilter = new FilterDescriptors();
				for (int i = 0; i < iInnerCount; i++) 
				{
					PropertyDescriptor currentSortProperty = sortProperties[i];
					if (currentSortProperty != null) 
					{
						FilterDescriptor oFilter = new FilterDescriptor();
						oFilter.Property = currentSortProperty;
						oFilter.PropertyName = currentSortProperty.Name;
						innerFilter.Add(oFilter);
						oPagingStore.Add(oFilter);
					}
				}
				FilterDescriptor outerFilter = new FilterDescriptor();
				outerFilter.Value = innerFilter;
				oPagingFilters.Add(outerFilter);
				iInnerCount--;
			}

			bool bNextReadToIncludePosition = true;
			navigate = CheckNavigationMode(navigate, position);

			object oActualPosition = null;

			switch (navigate) 
			{
				case PageNavigation.End:
					bNextReadToIncludePosition = false;
					break;
				case PageNavigation.Down:
				case PageNavigation.PageDown:
				case PageNavigation.Enumerate:
					// Down and Enumerate continue from the last row shown. PageDown uses the given
					// position if there is one.
					oActualPosition = (navigate == PageNavigation.PageDown && (position != null) ? position : _oData[_oData.Length - 1]);
					break;
				case PageNavigation.PageUp:
				case PageNavigation.Up:
					oActualPosition = (navigate == PageNavigation.PageUp && (position != null)? position : _oData[0]);
					bNextReadToIncludePosition = false;
					break;

				case PageNavigation.Find:
				case PageNavigation.Seek:
					int iNumberOfAvailableFilters = oPagingStore.Count;
					if (iNumberOfAvailableFilters <= 0)
					{
						break;
					}
					FilterDescriptor oFilter = (FilterDescriptor)oPagingStore[0];
					//Do not attempt to seek if the position is not the same type as the property since the server will try to
					//convert it and the seek will be invalid.  For example, if someone tries to find a string in a int sorted
					//field the server will throw a conversion error on the seek.
					if (oFilter.Property.PropertyType.Equals(position.GetType()))
					{
						oFilter.Value = position;
						//If the start is specified in the middle then the position is included in the result set
						oFilter.FilterOperator = FilterOperator.GreaterThanOrEqual;
						oFilter.Partial = navigate == PageNavigation.Find;
						//If there is more than one sort field and the first is being sought then also seek to the first value
						//in the column, the same as if a lookup on the column were being done.
						if (iNumberOfAvailableFilters > 1)
						{
							oPagingFilters.Clear();
							oPagingFilters.Add(oFilter);
						}
					}
					else
					{
						oPagingFilters.Clear();
					}
					break;

				case PageNavigation.MoveTo:
					foreach (FilterDescriptor oFilterValue in oPagingStore)
					{
						try
						{
							if (position != null)
							{
								// MoveTo reads every sort value from the position. If a property
								// getter throws, the first shown row is used instead, which
								// requires that data is already loaded.
								oFilterValue.Value = oFilterValue.Property.GetValue(position);
							}
							else
							{
								oFilterValue.Value = oFilterValue.Property.GetValue(_oData[0]);
							}
						}
						catch (System.Reflection.TargetInvocationException)
						{
							//We have tried to set a value that does not exist in the data source & must use the first row
							oFilterValue.Value = oFilterValue.Property.GetValue(_oData[0]);
						}
						if (sortDirection == ListSortDirection.Ascending)
						{
							oFilterValue.FilterOperator = FilterOperator.GreaterThanOrEqual;
						}
						else
						{
							oFilterValue.FilterOperator = FilterOperator.LessThanOrEqual;
						}

						oFilterValue.Partial = navigate == PageNavigation.Find;
					}
					break;
			}

			if (oActualPosition != null && oPagingStore.Count > 0)
			{
				//if descending then flip reading to go up otherwise flip search
				if (_eSortDirection == ListSortDirection.Descending)
				{
					bNextReadToIncludePosition = !bNextReadToIncludePosition;
				}

				int storeCount = 0;
				iInnerCount = iCount;
				_oFilterValues = new object[sortProperties.Length];

				for (int i = 0; i < iInnerCount; i++)
				{
					if (sortProperties[i] == null)
					{
						_oFilterValues[i] = null;
					}
					else
					{
						_oFilterValues[i] = sortProperties[i].GetValue(oActualPosition);
					}
				}

				for (int oUterCount = 0; oUterCount < iCount; oUterCount++)
				{
					int oInnerCount = 0;
					while (oInnerCount < iInnerCount)
					{
						FilterDescriptor oFilterValue = (FilterDescriptor)oPagingStore[storeCount];
						oFilterValue.Value = _oFilterValues[oInnerCount];
						//If this was the last filter include the first point
						if (oInnerCount + 1 == iInnerCount)
						{
							// The first and longest group compares with or-equal so the boundary
							// row is read again, which is why Navigate skips it. The shorter
							// groups use strict bounds so rows are not repeated.
							if (oUterCount == 0)
							{
								oFilterValue.FilterOperator = bNextReadToIncludePosition ? FilterOperator.GreaterThanOrEqual : FilterOperator.LessThanOrEqual;
							}
							else
							{
								oFilterValue.FilterOperator = bNextReadToIncludePosition ? FilterOperator.GreaterThan : FilterOperator.LessThan;
							}
						}
						else
						{
							oFilterValue.FilterOperator = FilterOperator.Equal;
						}

						oInnerCount++;
						storeCount++;
					}

					//One sort field per seek
					iInnerCount--;
				}
			}

			return oPagingDescriptor;
		}

		/// <summary>
		/// IsEmpty, End, Find and Seek do not need a current position, so they are not forced to
		/// Home.
		/// </summary>
		private PageNavigation CheckNavigationMode(PageNavigation navigate, object position)
		{
			//If the position is not valid then a new navigation flag must and the end of data is not being searched for, the
			//paging must start from the beginning.
			if (position == null && Length == 0 && navigate != PageNavigation.IsEmpty && navigate != PageNavigation.End && navigate != PageNavigation.Find && navigate != PageNavigation.Seek)
			{
				navigate = PageNavigation.Home;
			}
			return navigate;
		}

		/// <summary>
		/// Example: top "abc" and bottom "abd" return 2, the length of their shared prefix. A short
		/// top is padded with spaces and a short bottom with 'z'.
		/// </summary>
		private int GetSignficantCharacter(ref string top, ref string bottom)
		{
			int iLen = Math.Max(top.Length, bottom.Length);

			//Get the length of the strings
			if (top.Length != iLen)
			{
				top = top.PadRight(iLen, ' ');
			}

			if (bottom.Length != iLen)
			{
				bottom = bottom.PadRight(iLen, 'z');
			}

			//Get the significant characters
			int iCutoff = 0;
			for (; iCutoff < iLen; iCutoff++)
			{
				char chrTop = top[iCutoff];
				char chrBottom = bottom[iCutoff];
				if (chrTop != chrBottom)
				{
					break;
				}
			}
			return iCutoff;
		}

		/// <summary>
		/// The number of sort keys the source pages on. It must not be more than the number of
		/// entries in SortProperty.
		/// </summary>
		private int GetFilterCount()
		{
			return _oDataSource.PagedFilters;
		}

		#region "Dispose"

		public void Dispose()
		{
		}
		#endregion

		#region "Implementation of Interface"

		/// <summary>
		/// This throws if Navigate has not been called yet, because Data is still null.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return (_oData.GetEnumerator());
		}
		#endregion

	}
}
