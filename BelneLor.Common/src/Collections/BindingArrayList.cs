using System;
using System.Collections;
using System.ComponentModel;
using BelneLor.Common.Events;
using BelneLor.Common.Exceptions;
using BelneLor.Common.Helper;

namespace BelneLor.Common.Collections
{
	/// <summary>
	/// If the object collection is going to be bound to a grid it would be best to use this class
	/// as its SortProperty, IsSorted and SortDescending functions have been fully implemented and 
	/// full notification of changes to the collection have been implemented as well. 
	/// </summary>
	public class BindingArrayList : ArrayList, IBindingListEx, ISynchronizedBindingList, IComparer
	{ 
		#region Members
		
		/// <summary>
		/// Attempting to get this container bound to a winform editable control doesn't work without  this.
		/// Also, this gets the last changed the property changed event which casting to won't seem to catch.
		/// </summary>
		[ThreadStatic]
		private static string _strLastPropertyChanged = null;

		private int           _iUpdateCounter;
		/// <summary>
		/// Fixed by the first attached item: if that item was an IBindingObject every later item
		/// must be one too, otherwise no item is subscribed.
		/// </summary>
		private bool          _bFoundSupportsBindingObject;
		private bool          _bSupportsBindingObject;
		private object        _oLastRemoved;
		private PropertyChangedEventHandler _oPropertyChangedDelegate;
		private ListSortDirection              _eSortDirection;
		private PropertyDescriptor[] _oSortPropertyDescriptors;
		private string[]            _strSortPropertyNames;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <c>BindingArrayList</c> class that is empty and has the
		/// default initial capacity.
		/// </summary>
		public BindingArrayList() : this(0) 
		{}

		private ISyncWrapper _syncWrapper = new SyncWrapperDefault();

		/// <summary>
		/// Initializes a new instance of the <c>BindingArrayList</c> class that is empty and has the
		/// specified initial capacity.
		/// </summary>
		/// <param name="capacity">The number of elements that the new list can initially store. </param>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// capacity is less than zero.
		/// </exception>
		public BindingArrayList(int capacity) : base(capacity)
		{
			_iUpdateCounter = 0;
			_bFoundSupportsBindingObject = false;
			_bSupportsBindingObject = false;
			
			_oSortPropertyDescriptors = null;
			_eSortDirection = ListSortDirection.Ascending;
			
			_oPropertyChangedDelegate = new PropertyChangedEventHandler(Item_PropertyChanged);
		}
		
		#endregion
		#region Internal Properties

		/// <summary>
		/// Attempting to get this container bound to a winform editable control doesn't work without  this.
		/// Also, this gets the last changed the property changed event which casting to won't seem to catch
		/// when bound to a control.
		/// </summary>
		public static string LastPropertyChanged
		{
			get { return _strLastPropertyChanged; }
			set { _strLastPropertyChanged = value; }
		}

		/// <summary>
		/// Indicator if the updates are temporarily disabled.
		/// </summary>
		public bool IsUpdating
		{
			get { return(_iUpdateCounter > 0); }
		}
		private bool CanNotifyListChanged
		{
			get { return(ListChanged != null && !IsUpdating); }
		}
		/// <summary>
		/// Returns the last object removed from the <c>IList</c>.
		/// </summary>
		public object LastRemoved
		{
			get { return(_oLastRemoved); }
		}
		#endregion

		#region IBindingList methods
		/// <summary>
		/// Stubbed method that can be overridden to implement custom index capabilities.  These only apply
		/// when using the final <see cref="Find"/> method, they do not create a full sort order, 
		/// rather they create an index to make rows faster to find.
		/// </summary>
		public virtual void AddIndex(PropertyDescriptor property)
		{
		}
		/// <summary>
		/// Removes a previously added index on the given <see cref="PropertyDescriptor"/> <c>property</c>.
		/// </summary>
		/// <seealso cref="AddIndex"/>
		public virtual void RemoveIndex(PropertyDescriptor property)
		{
		}
		/// <summary>
		/// Sorts the members using the given <c>property</c> and <c>direction</c>.
		/// </summary>
		public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			ApplySort(new PropertyDescriptor[]{property}, direction);
		}
		/// <summary>
		/// Sorts the members using the given <c>properties</c> and <c>direction</c>.  All the <c>properties</c>
		/// will get applied importantly in the provided order if there is no applicable difference between
		/// one object and another as found in the previous <c>properties</c> comparison.
		/// </summary>
		public virtual void ApplySort(PropertyDescriptor[] properties, ListSortDirection direction)
		{
			// Descriptors take over from any sort by name; a null array records no sort and leaves
			// the current order as it is.
			_oSortPropertyDescriptors = properties;
			_strSortPropertyNames = null;
			_eSortDirection = direction;

			if (_oSortPropertyDescriptors != null)
			{
				// Sort passes this list in as the comparer, so Compare reads the fields set just
				// above.
				Sort(this);
				OnListChanged(new ListChangedEventArgsEx(), ListChangedType.Reset, -1, -1);
			}
		}
		/// <summary>
		/// Removes the previous sort if applied.
		/// </summary>
		/// <seealso cref="ApplySort(PropertyDescriptor, ListSortDirection)"/>
		public virtual void RemoveSort()
		{
			// Clears the sort settings only; the items keep their sorted order and no Reset is
			// sent.
			ApplySort((PropertyDescriptor[])null, ListSortDirection.Ascending);
		}

		/// <summary>
		/// Throws an exception if called.
		/// </summary>
		/// <exception cref="System.NotSupportedException">
		/// Thrown if this <c>IList</c> does not support this operation.
		/// </exception>
		public virtual int Find(PropertyDescriptor property, object key)
		{
			//Stubbed - override this if you need the Find feature
			ExceptionManager.ThrowNotSupportedException();
			return(-1);
		}
		/// <summary>
		/// Throws an exception if called.
		/// </summary>
		/// <exception cref="System.NotSupportedException">
		/// Thrown if this <c>IList</c> does not support this operation.
		/// </exception>
		public virtual object AddNew()
		{
			//Stubbed - override this if you need the AddNew feature.
			ExceptionManager.ThrowNotSupportedException();
			return(null);
		}
		/// <summary>
		/// Whether items can be added.  Default is false.
		/// </summary>
		public virtual bool AllowNew
		{
			get { return false; }
		}
		/// <summary>
		/// Returns the first <see cref="PropertyDescriptor"/> in the <c>ApplySort</c> array.
		/// </summary>
		/// <seealso cref="ApplySort"/>
		public virtual PropertyDescriptor SortProperty
		{
			get 
			{ 
				if (_oSortPropertyDescriptors == null)
				{
					return null;
				}
				else
				{
					// An empty descriptor array throws here.
					return(_oSortPropertyDescriptors[0]);
				}
			}
		}
		/// <summary>
		/// Returns the direction of the last sort.
		/// </summary>
		/// <seealso cref="ApplySort(PropertyDescriptor, ListSortDirection)"/>
		public ListSortDirection SortDirection
		{
			get { return _eSortDirection; }
		}

		/// <summary>
		/// A <c>BindingArrayList</c> supports sorting.  Only derived classes can turn this off.
		/// </summary>
		public virtual bool SupportsSorting
		{
			get { return true; }
		}

		/// <summary>
		/// Will return true if applying the sort and not immediately removed.
		/// </summary>
		/// <seealso cref="ApplySort(PropertyDescriptor, ListSortDirection)"/>
		/// <seealso cref="RemoveSort"/>
		public virtual bool IsSorted
		{
			get { return( _oSortPropertyDescriptors != null ); }
		}
		/// <summary>
		/// By default this will return true.
		/// </summary>
		public bool AllowRemove
		{
			get { return(true); }
		}
		/// <summary>
		/// A <see cref="BindingArrayList"/> does not support searching.
		/// </summary>
		public bool SupportsSearching
		{
			get { return(false); }
		}
		/// <summary>
		/// Event for when the list changes.
		/// </summary>
		public event ListChangedEventHandler ListChanged;
		/// <summary>
		/// <c>BindingArrayList</c> supports this.
		/// </summary>
		public bool SupportsChangeNotification
		{
			get { return(true); }
		}
		/// <summary>
		/// Default behaviour for <c>BindingArrayList</c> is that it is not editable.
		/// </summary>
		public bool AllowEdit
		{
			get { return(false); }
		}

		#endregion

		#region IList & Interface impl

		#region Stubbed

		/// <summary>
		/// Throws an exception if called.
		/// </summary>
		/// <exception cref="System.NotSupportedException">
		/// Thrown if this <c>IList</c> does not support this operation.
		/// </exception>
		public void ApplyFilter(FilterDescriptors filterDescriptors, int maxResults)
		{
			ExceptionManager.ThrowNotSupportedException();
		}
		/// <summary>
		/// Throws an exception if called.
		/// </summary>
		/// <exception cref="System.NotSupportedException">
		/// Thrown if this <c>IList</c> does not support this operation.
		/// </exception>
		public void RemoveFilter()
		{
			ExceptionManager.ThrowNotSupportedException();
		}
		#endregion

		#region Non-interface methods
		/// <summary>
		/// Sorts the members using the given propertyName and direction.
		/// </summary>
		public void ApplySort(string propertyName, ListSortDirection direction)
		{
			ApplySort(new string[] {propertyName}, direction);
		}
		/// <summary>
		/// Sorts the members using the given propertyNames and direction.  All the properties
		/// will get applied importantly in the provided order if there is no applicable difference between
		/// one object and another as found in the previous properties comparison.
		/// </summary>
		public void ApplySort(string[] propertyNames, ListSortDirection direction)
		{
			// The descriptors are left in place, but while names are set Compare and
			// SortPropertyNames use the names instead.
			_strSortPropertyNames = propertyNames;
			_eSortDirection = direction;
			// A null names array with no descriptors set makes Compare throw when there are at
			// least two items.
			Sort(this);
			OnListChanged(new ListChangedEventArgsEx(), ListChangedType.Reset, -1, -1);
		}

		/// <summary>
		/// Returns the property name in the <c>ApplySort</c> array.
		/// </summary>
		/// <seealso cref="ApplySort"/>
		public string[] SortPropertyNames
		{
			get 
			{ 
				if (_strSortPropertyNames != null)
				{
					return (_strSortPropertyNames);
				}
				else
				if (_oSortPropertyDescriptors == null)
				{
					return null;
				}
				else
				{
					// Built fresh on each call, so changing the returned array does not change the
					// sort.
					string[] foundProperties = new string[_oSortPropertyDescriptors.Length];
					for (int i = 0; i < _oSortPropertyDescriptors.Length; i++)
					{
						foundProperties[i] = _oSortPropertyDescriptors[i].Name;
					}

					return(foundProperties);
				}
			}
		}
		/// <summary>
		/// Whether filtering is supported.  Always false, on this class.
		/// </summary>
		public bool SupportsFiltering
		{
			get { return false; }
		}
		/// <summary>
		/// The <c>IList</c> is filtered - it always is false for this class.
		/// </summary>
		public bool IsFiltered
		{
			get { return false; }
		}
		/// <summary>
		/// Gets the current <c>FilterDescriptors</c> applied.
		/// </summary>
		/// <exception cref="System.NotSupportedException">
		/// Thrown if this <c>IList</c> does not support this operation.
		/// </exception>
		public FilterDescriptors FilterDescriptors
		{
			get
			{
				ExceptionManager.ThrowNotSupportedException();
				return null;
			}
		}

		/// <summary>
		/// Gets the maximum amount of results allowed to return.  Always returns 0, on this class.
		/// </summary>
		public int MaxResults
		{
			get
			{
				return 0;
			}
		}

		#endregion
		#region ArrayList Overridden methods
		/// <summary>
		/// Inserts an element into the <c>IList</c> at the specified index and attaches the object to
		/// proper events and then sends out a ListChanged event.
		/// </summary>
		/// <param name="index">The zero-based index at which value should be inserted. </param>
		/// <param name="value">The <c>Object</c> to insert. The value can be <c>null</c>. </param>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// index is less than zero.<br/>-or-<br/>index is greater than <see cref="ArrayList.Count">Count</see>.
		/// </exception>
		public override void Insert(int index, object value)
		{
			base.Insert(index, value);
			// Attach runs after the insert, so a cast failure leaves the item in the list with no
			// notification sent.
			Attach(value);
			OnListChanged(new ListChangedEventArgsEx(), ListChangedType.ItemAdded, index, index);
		}

		/// <summary>
		/// Adds the elements of an <c>ICollection</c> to the end of the <c>ArrayList</c>.
		/// </summary>
		/// <remarks>
		/// Once all objects are added a single list changed event will get thrown.
		/// </remarks>
		/// <param name="collection">The <c>ICollection</c> whose elements should be added to the end of
		/// the <c>ArrayList</c>.</param>
		public override void AddRange(ICollection collection)
		{
			BeginUpdate();
			try
			{
				foreach(object o in collection)
				{
					Add(o);
				}
			}
			finally
			{
				EndUpdate();
			}
		}
		#endregion # Region ArrayList Overridden methods


		/// <summary>
		/// Removes the element at the specified index, detaches the object from unwanted events, 
		/// and sends out a ListChanged event.
		/// </summary>
		/// <param name="index">The zero-based index of the element to remove.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <c>index</c> is less than zero.<br/>-or-<br/><c>index</c> is equal to or greater than <see cref="ArrayList.Count"/>.
		/// </exception>
		public override void RemoveAt(int index)
		{
			object removed = this[index];
			object tempLastRemovedObj = null;
			Detach(removed);
			base.RemoveAt(index);
			_syncWrapper.Post(delegate { tempLastRemovedObj = _oLastRemoved; _oLastRemoved = removed; });
			OnListChanged(new ListChangedEventArgsEx(), ListChangedType.ItemDeleted, index, index);
			_syncWrapper.Post(delegate { _oLastRemoved = tempLastRemovedObj; });
		}
		/// <summary>
		/// Removes the first occurrence of a specific object from the collection by calling RemoveAt.
		/// </summary>
		/// <param name="value">The object to remove from the IList. The value can be <c>null</c>. </param>
		/// <exception cref="InvalidArgumentException">
		/// If the value is not found in the IList.
		/// </exception>
		public override void Remove(object value)
		{
			int index = base.IndexOf(value);
			if(index == -1)
			{
				ExceptionManager.ThrowInvalidArgumentException();
			}
			RemoveAt(index);
		}
		/// <summary>
		/// Removes all elements from the <c>IList</c> and detaches the objects from unwanted events.
		/// </summary>
		public override void Clear()
		{
			if (_bFoundSupportsBindingObject && _bSupportsBindingObject)
			{
				// Every item is cast to IBindingObject; this is safe only because the first item
				// decided that all items are of that type.
				foreach (IBindingObject obj in this)
				{
					Detach(obj);
				}
			}

			base.Clear();

			// Reset is sent even when the list was already empty.
			OnListChanged(new ListChangedEventArgsEx(), ListChangedType.Reset, -1, -1);
		}
		/// <summary>
		/// Adds an object to the end of the <c>IList</c> and attaches the object to unwanted events.
		/// It also pushes out a ListChanged event.
		/// </summary>
		/// <returns>The <c>IList</c> index at which the value has been added.</returns>
		/// <param name="value">The object to be added to the end of the <c>IList</c>. The value can be <c>null</c>. </param>
		public override int Add(object value)
		{
			int index = base.Add(value);
			// A null value as the first item makes the list treat no item as an IBindingObject; a
			// null added later to a binding list throws on the cast.
			Attach(value);

			OnListChanged(new ListChangedEventArgsEx(), ListChangedType.ItemAdded, index, index);
			return index;
		}
		
		private void Attach(object value)
		{
			if (!_bFoundSupportsBindingObject)
			{
				if(value is IBindingObject)
				{
					_bSupportsBindingObject = true;
				}
				_bFoundSupportsBindingObject = true;
			}
			if (_bSupportsBindingObject)
			{
				((IBindingObject) value).PropertyChanged += _oPropertyChangedDelegate;
			}
		}

		private void Detach(object value)
		{
			if (_bFoundSupportsBindingObject && _bSupportsBindingObject)
			{
				((IBindingObject) value).PropertyChanged -= _oPropertyChangedDelegate;
			}
		}

		#endregion
		
		#region Callback methods

		/// <summary>
		/// Performs the actual ListChanged notification.
		/// </summary>
		protected virtual void OnListChanged(IListChangedEventArgsEx lArgs, ListChangedType changedType, int newIndex, int oldIndex)
		{
			if(CanNotifyListChanged)
			{
				SyncContextDelegate ld = delegate
				{
					lArgs.Invoke(ListChanged, this, changedType, newIndex, oldIndex);
				};
				_syncWrapper.Post(ld);
			}
		}

		private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			//Attempting to get this container bound to a winform editable control doesn't work without  this.
			//Also, this gets the last changed the property changed event which casting to won't seem to catch.
			LastPropertyChanged = e.PropertyName;

			if (CanNotifyListChanged)
			{
				// Items that were removed are detached, but an item still subscribed elsewhere and
				// no longer in the list gives -1 and sends nothing.
				int indexOfChangedItem = IndexOf(sender);
				if (indexOfChangedItem != -1)
				{
					OnListChanged(new ListChangedEventArgsEx(), ListChangedType.ItemChanged, indexOfChangedItem, indexOfChangedItem);
				}
			}
		}
		#endregion
		#region Bulk updates

		/// <summary>
		/// Temporarily disables list updates.
		/// </summary>
		/// <remarks>
		/// Not part of the IBindingList interface.
		/// </remarks>
		public void BeginUpdate()
		{
			_iUpdateCounter++;
		}

		/// <summary>
		/// Restores list updates after a call to <c>BeginUpdate</c>.
		/// </summary>
		/// <remarks>
		/// Not part of the IBindingList interface.
		/// </remarks>
		public void EndUpdate()
		{
			if (_iUpdateCounter == 0)
			{
				ExceptionManager.ThrowInvalidOperationException();
			}
			_iUpdateCounter--;
			if (_iUpdateCounter == 0)
			{
				// Reset is sent only when the outermost update ends.
				OnListChanged(new ListChangedEventArgsEx(), ListChangedType.Reset, -1, -1);
			}
		}
		#endregion

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			object[] xobjs;
			object[] yobjs;
			if (_strSortPropertyNames != null)
			{
				xobjs = new object[_strSortPropertyNames.Length];
				yobjs = new object[_strSortPropertyNames.Length];
				for (int i = 0; i < _strSortPropertyNames.Length; i++)
				{
					try
					{
						// Values that cannot be read compare as null rather than stopping the
						// sort.
						xobjs[i] = PropertyHelper.GetValue(x, _strSortPropertyNames[i]);
					}
					catch
					{
						xobjs[i] = null;
					}
					try
					{
						yobjs[i] = PropertyHelper.GetValue(y, _strSortPropertyNames[i]);
					}
					catch
					{
						yobjs[i] = null;
					}
				}
			}
			else
			{
				// Reached only when no names are set, so the descriptors must not be null here.
				xobjs = new object[_oSortPropertyDescriptors.Length];
				yobjs = new object[_oSortPropertyDescriptors.Length];
				for (int i = 0; i < _oSortPropertyDescriptors.Length; i++)
				{
					try
					{
						xobjs[i] = _oSortPropertyDescriptors[i].GetValue(x);
					}
					catch
					{
						xobjs[i] = null;
					}
					try
					{
						yobjs[i] = _oSortPropertyDescriptors[i].GetValue(y);
					}
					catch
					{
						yobjs[i] = null;
					}
				}
			}
			for (int j = 0; j < xobjs.Length; j++ )
			{
				int ret;
				// The x value decides how the pair is compared; if x is not IComparable, both
				// sides fall back to their strings, with null as the empty string.
				if ( xobjs[j] is IComparable )
				{
					// CompareTo may throw when y is of a different type; x null with y comparable
					// uses the string path, giving "" against y's text.
					ret = ((IComparable)xobjs[j]).CompareTo(yobjs[j]);
				}
				else
				{
					string xstr = xobjs[j] == null ? string.Empty : xobjs[j].ToString();
					string ystr = yobjs[j] == null ? string.Empty : yobjs[j].ToString();
					ret = xstr.CompareTo( ystr );
				}

				if ( ret != 0 && _eSortDirection == ListSortDirection.Descending )
				{
					// Simply negating can give wrong results for special values like the minimum int value.
					ret = ret < 0 ? 1 : -1;
				}
				// Later properties are only consulted when all earlier ones compare equal, e.g.
				// Surname then Forename.
				if (ret != 0 )
				{
					return ret;
				}
			}
			return 0;
		}

		#endregion


        #region ISynchronizedBindingList Members

        public ISyncWrapper SyncWrapper
        {
            set { _syncWrapper = value; }
        }

        #endregion
    }
}
