using System;
using System.Collections;
using System.ComponentModel;
using BelneLor.Common.Exceptions;
using BelneLor.Common.Events;

namespace BelneLor.Common.Collections
{
	/// <summary>
	/// If the named object collection is going to be bound to a grid it would be best to use this class
	/// as full notification of changes to the collection has been implemented. 
	/// </summary>
	/// <seealso cref="BindingArrayList"/>
	public class BindingArrayHashtable : ArrayHashtable, IBindingList, ISynchronizedBindingList
	{ 
		#region Members	
		/// <summary>
		/// Depth of nested BeginUpdate calls; notifications are held back while it is above zero.
		/// </summary>
		private int           _iUpdateCounter;
		/// <summary>
		/// The first item ever attached decides for good whether items are treated as
		/// IBindingObject; all later items are then cast on that basis.
		/// </summary>
		private bool          _bFoundSupportsBindingObject;
		private bool          _bSupportsBindingObject;
		private INamedObject  _oLastRemoved;
		private PropertyChangedEventHandler _oPropertyChangedDelegate;
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <c>BindingArrayHashtable</c> class that is empty and has the
		/// default initial capacity.
		/// </summary>
		public BindingArrayHashtable() : this(0) 
		{}

		/// <summary>
		/// Initializes a new instance of the <c>BindingArrayHashtable</c> class that is empty and has the
		/// specified initial capacity.
		/// </summary>
		/// <param name="capacity">The number of elements that the new list can initially store. </param>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// capacity is less than zero.
		/// </exception>
		public BindingArrayHashtable(int capacity) : base(capacity)
		{
			_iUpdateCounter = 0;
			_bFoundSupportsBindingObject = false;
			_bSupportsBindingObject = false;
			_oPropertyChangedDelegate = new PropertyChangedEventHandler(Item_PropertyChanged);
		}
		#endregion

		#region Helper Methods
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
		#endregion

		/// <summary>
		/// Returns the last object removed from the <c>IList</c>.
		/// </summary>
		public object LastRemoved
		{
			get { return(_oLastRemoved); }
		}
		
		#region ArrayList Overridden methods
		/// <summary>
		/// Adds an object to the end of the <c>IList</c> and pushes out a ListChanged event.
		/// </summary>
		/// <returns>The <c>IList</c> index at which the value has been added.</returns>
		/// <param name="value">The object to be added to the end of the <c>IList</c>.</param>
		public override int Add(INamedObject value)
		{
			// base.Add runs ArrayHashtable's checks and rename hooks first; only then is the
			// PropertyChanged handler added and the view told.
			int index = base.Add(value);
			Attach(value);

			OnListChanged(new ListChangedEventArgsEx(), ListChangedType.ItemAdded, index, index);
			return index;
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
			// Suppresses one ItemAdded per element; EndUpdate then sends a single Reset, even
			// when an element fails part way.
			BeginUpdate();
			try
			{
				foreach(INamedObject o in collection)
				{
					Add(o);
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Inserts an element into the IList at the specified index and throws list changed event.
		/// </summary>
		/// <param name="index">The zero-based index at which value should be inserted. </param>
		/// <param name="value">The <c>Object</c> to insert.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// index is less than zero.<br/>-or-<br/>index is greater than <see cref="ArrayList.Count">Count</see>.
		/// </exception>
		public override void Insert(int index, INamedObject value)
		{
			base.Insert(index, value);
			Attach(value);
			OnListChanged(new ListChangedEventArgsEx(), ListChangedType.ItemAdded, index, index);
		}
		#endregion
		
		#region IList & interface impl
		/// <summary>
		/// Removes the first occurrence of a specific object from the collection by calling RemoveAt.
		/// </summary>
		/// <param name="value">The object to remove from the IList.</param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// If the value is not found in the IList.
		/// </exception>
		public override void Remove(INamedObject value)
		{
			// IndexOf finds the item by equality; going through RemoveAt detaches the item and
			// sends ItemDeleted.
			int index = base.IndexOf(value);
			if(index == -1)
			{
				ExceptionManager.ThrowArgumentOutOfRangeException();
			}
			RemoveAt(index);
		}

		private void Attach(INamedObject value)
		{
			// A collection whose first item is not an IBindingObject never subscribes to
			// PropertyChanged on any later item.
			if (!_bFoundSupportsBindingObject)
			{
				if(value is IBindingObject)
				{
					_bSupportsBindingObject = true;
				}
				_bFoundSupportsBindingObject = true;
			}
			// Once the first item was an IBindingObject, every later item must be one too, or this
			// cast throws.
			if (_bSupportsBindingObject)
			{
				((IBindingObject) value).PropertyChanged += _oPropertyChangedDelegate;
			}
		}

		private void Detach(INamedObject value)
		{
			if (_bFoundSupportsBindingObject && _bSupportsBindingObject)
			{
				((IBindingObject) value).PropertyChanged -= _oPropertyChangedDelegate;
			}
		}

		#region Stubbed interface methods
		/// <summary>
		/// Adds a PropertyDescriptor to the indexes used for searching.
		/// </summary>
		/// <param name="property">The <c>PropertyDescriptor</c> to add.</param>
		public virtual void AddIndex(PropertyDescriptor property)
		{}
		/// <summary>
		/// Removes a PropertyDescriptor from the indexes used for searching.
		/// </summary>
		/// <param name="property">The <c>PropertyDescriptor</c> to remove.</param>
		public virtual void RemoveIndex(PropertyDescriptor property)
		{}
		/// <summary>
		/// Throws an exception if called.
		/// </summary>
		/// <param name="property">The <c>PropertyDescriptor</c> to sort by.</param>
		/// <param name="direction">A value indicating whether to sort in forward or reverse direction.</param>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if this method is not overridden.
		/// </exception>
		public virtual void ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			//Stubbed - if you inherit you want to implement this to easily get grid column sorting
			ExceptionManager.ThrowInvalidOperationException();
		}
		/// <summary>
		/// Throws an exception if called.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if this method is not overridden.
		/// </exception>
		public virtual void RemoveSort()
		{
			//Stubbed - if you inherit you want to implement this to easily get grid column sorting
			ExceptionManager.ThrowInvalidOperationException();
		}
		/// <summary>
		/// Throws an exception if called.
		/// </summary>
		/// <param name="key">The <c>key</c> to match.</param>
		/// <param name="property">The PropertyDescriptor to match the <c>key</c> against.</param>
		/// <returns>The zero-based index of the row containing the first occurrence of a value that 
		/// matches <c>key</c>. If not found returns -1 .</returns>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if this method is not overridden.
		/// </exception>
		public virtual int Find(PropertyDescriptor property, object key)
		{
			//Stubbed - if you inherit you want to implement this
			ExceptionManager.ThrowInvalidOperationException();
			return(-1);
		}

		/// <summary>
		/// Throws an exception if called.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if this method is not overridden.
		/// </exception>
		public virtual object AddNew()
		{
			//Stubbed - override this if you need the AddNew feature.
			ExceptionManager.ThrowInvalidOperationException();
			return(null);
		}
		/// <summary>
		/// Gets whether you can add items to the list using AddNew.
		/// </summary>
		public virtual bool AllowNew
		{
			get { return(false); }
		}
		/// <summary>
		/// Gets the PropertyDescriptor that is being used for sorting.
		/// </summary>
		/// <exception cref="System.NotSupportedException">
		/// Thrown if this property is not overridden.
		/// </exception>
		public virtual PropertyDescriptor SortProperty
		{
			get 
			{ 
				//Stubbed - override this if you need SortProperty feature
				ExceptionManager.ThrowNotSupportedException();
				return(null); 
			}
		}
		/// <summary>
		/// Gets a value indicating whether the <c>IList</c> supports sorting.
		/// </summary>
		public virtual bool SupportsSorting
		{
			get { return(false); }
		}
		/// <summary>
		/// Gets a value indicating whether the <c>IList</c> is sorted.
		/// </summary>
		public virtual bool IsSorted
		{
			get { return(false); }
		}
		/// <summary>
		/// Gets a value indicating whether you can remove items from the IList, using Remove() or RemoveAt().
		/// </summary>
		public bool AllowRemove
		{
			get { return(true); }
		}
		/// <summary>
		/// Gets a value indicating whether the <c>IList</c> supports searching using Find().
		/// </summary>
		public bool SupportsSearching
		{
			get { return(false); }
		}
		#endregion
		#endregion
		#region IBindingList Members
		/// <summary>
		/// Gets the direction the <c>IList</c> is sorted.
		/// </summary>
		public ListSortDirection SortDirection
		{
			get
			{
				return ListSortDirection.Ascending;
			}
		}
		#endregion

		#region IRaiseItemChangedEvents Members
		/// <summary>
		/// Event that occurs when the collection changes
		/// </summary>
		public event ListChangedEventHandler ListChanged;

		/// <summary>
		/// Gets whether the <c>IList</c> supports change notification.
		/// </summary>
		public bool SupportsChangeNotification
		{
			get { return(true); }
		}
		/// <summary>
		/// Gets whether you can update items in the list.
		/// </summary>
		public bool AllowEdit
		{
			get { return(false); }
		}
		#endregion

		#region ArrayList Overridden methods	
		/// <summary>
		/// Removes the element at the specified index of the <c>IList</c>.
		/// </summary>
		/// <param name="index">The zero-based index of the element to remove.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <c>index</c> is less than zero.<br/>-or-<br/><c>index</c> is equal to or greater than <see cref="ArrayList.Count"/>.
		/// </exception>
		public override void RemoveAt(int index)
		{
			// LastRemoved holds the removed item only while listeners run and is then restored, so
			// outside a handler it keeps its earlier value.
			INamedObject removed = this[index];
			INamedObject tempLastRemovedObj = null;
			Detach(removed);
			base.RemoveAt(index);
			_syncWrapper.Post(delegate { tempLastRemovedObj = _oLastRemoved; _oLastRemoved = removed; });
			OnListChanged(new ListChangedEventArgsEx(), ListChangedType.ItemDeleted, index, index);
			_syncWrapper.Post(delegate { _oLastRemoved = tempLastRemovedObj; });
		}
		/// <summary>
		/// Removes all elements from the <c>ArrayList</c> and pushes out a ListChanged event.
		/// </summary>
		public override void Clear()
		{
			// An empty list is left alone and sends no Reset.
			if (Count > 0)
			{
				if (_bFoundSupportsBindingObject && _bSupportsBindingObject)
				{
					foreach (INamedObject obj in this)
					{
						Detach(obj);
					}
				}
				// base.Clear also detaches each item from the rename handlers and clears the name
				// table.
				base.Clear();

				OnListChanged(new ListChangedEventArgsEx(), ListChangedType.Reset, -1, -1);
			}
		}
		/// <summary>
		/// Adds an object to the end of the <c>IList</c> and pushes out a ListChanged event.
		/// </summary>
		/// <returns>The <c>IList</c> index at which the value has been added.</returns>
		/// <param name="value">The object to be added to the end of the <c>IList</c>. It must be an <c>INamedObject</c>.</param>
		public override int Add(object value)
		{
			// Calls through the untyped IList.Add must still get an INamedObject.
			VerifyNamedObject(value);
			// base.Add(object) is ArrayList's, so neither the name-uniqueness check nor the rename
			// hooks run on this path and the item is never entered in the name table.
			int index = base.Add(value);
			Attach((INamedObject)value);

			OnListChanged(new ListChangedEventArgsEx(), ListChangedType.ItemAdded, index, index);
			return index;
		}
		#endregion

		private void VerifyNamedObject(object value)
		{
			if(!(value is INamedObject))
			{
				ExceptionManager.ThrowInvalidArgumentException();
			}
		}

		#region Callback methods
		/// <summary>
		/// Performs the actual ListChanged notification.
		/// </summary>
		protected virtual void OnListChanged(IListChangedEventArgsEx lArgs,
			ListChangedType changedType, int newIndex, int oldIndex)
		{
			if(CanNotifyListChanged)
			{
				// The event is raised through the sync wrapper, so listeners may run on another
				// thread or later; the captured arguments are fixed at posting time.
				SyncContextDelegate ld = delegate
				{
					lArgs.Invoke(ListChanged, this, changedType, newIndex, oldIndex);
				};
				_syncWrapper.Post(ld);
			}
		}

		/// <summary>
		/// Override.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <c>NameChangedEventArgs</c> containing event data.</param>
		protected override void AfterNameChange(object sender, NameChangedEventArgs e) 
		{
			// The name table is re-keyed before the view is told, so a listener that looks the
			// item up by its new name will find it.
			base.AfterNameChange(sender, e);
			
			if (CanNotifyListChanged)
			{
				// IndexOf uses Equals, so the first equal item is the one reported.
				int indexOfChangedItem = IndexOf(sender);
				OnListChanged(new ListChangedEventArgsEx(), ListChangedType.ItemChanged, indexOfChangedItem, indexOfChangedItem);
			}
		}

		private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (CanNotifyListChanged)
			{
				// A null sender is passed on as ItemChanged at -1; an unknown sender sends
				// nothing.
				int indexOfChangedItem = (sender == null) ? -1 : IndexOf(sender);
				if (sender == null || indexOfChangedItem != -1)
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
			// EndUpdate without a matching BeginUpdate throws instead of letting the counter go
			// negative.
			if (_iUpdateCounter == 0)
			{
				ExceptionManager.ThrowInvalidOperationException();
			}
			_iUpdateCounter--;
			if (_iUpdateCounter == 0)
			{
				// Only the outermost EndUpdate sends Reset, and it does so even when nothing
				// changed.
				OnListChanged(new ListChangedEventArgsEx(), ListChangedType.Reset, -1, -1);
			}
		}
		#endregion


        #region ISynchronizedBindingList Members

        /// <summary>
        /// Replace this before binding if ListChanged must be raised through a particular
        /// synchronization context.
        /// </summary>
        private ISyncWrapper _syncWrapper = new SyncWrapperDefault();
        public ISyncWrapper SyncWrapper
        {
            set { _syncWrapper = value; }
        }

        #endregion
    }
}
