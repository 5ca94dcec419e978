using System;
using System.Collections;
using BelneLor.Common.Exceptions;

namespace BelneLor.Common.Collections
{
	/// <summary>
	/// Array based implementation of <see cref="NamedObjectCollection"/> using a SortedList 
	/// to improve access performance.
	/// </summary>
	/// <remarks>
	/// The premise of this class is the improved performance the SortedList provides over other
	/// more complex indexed data types for looking up an item by name.  If you can guarantee
	/// that the items you put in the list are named, and that the names won't change then you
	/// can get significantly improved lookup performance.
	/// </remarks>
	/// <seealso cref="NamedObjectCollection"/>
	public class ArraySortedList : ArrayList
	{
		#region Private Constants
		/// <summary>
		/// Same design as ArrayHashtable, but keys are held sorted, so enumerating SortedList gives
		/// items in name order while the ArrayList keeps insertion order.
		/// </summary>
		private const string PARAM_NAMED = "named";
		private const string PARAM_INDEX = "index";
		#endregion Private Constants
        #region Private Members
        private SortedList _oSortedList;
		private NameCancelEventHandler _oNameCancelDelegate;
		private NameChangedEventHandler _oNameChangedDelegate;	
        #endregion Private Members
		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ArraySortedList() : this(0)
		{
		}

		/// <param name="capacity">The initial starting capacity of the list.</param>
		/// <summary>
		/// Sets up the <c>ArrayList</c> initial capacity and the internal <c>SortedList</c>.
		/// </summary>
		public ArraySortedList(int capacity) : base(capacity)
		{
			_oSortedList = new SortedList(capacity);
			_oNameCancelDelegate = new NameCancelEventHandler(BeforeNameChange);
			_oNameChangedDelegate = new NameChangedEventHandler(AfterNameChange);
		}
		#endregion Constructors
		#region IList Members	
		private void Attach(INamedObject named)
		{
			named.BeforeNameChange += _oNameCancelDelegate;
			named.AfterNameChanged += _oNameChangedDelegate;
		}

		private void Detach(INamedObject named)
		{
			named.BeforeNameChange -= _oNameCancelDelegate;
			named.AfterNameChanged -= _oNameChangedDelegate;
		}

		/// <param name="value">The <c>INamedObject</c> object to be added.</param>
		/// <returns>The position index of the added item.</returns>
		/// <summary>
		/// Adds a new object to the internal collections.
		/// </summary>
		/// <exception cref="InvalidArgumentException">
		/// Thrown when the <c>INamedObject</c> object has an invalid name or the name for the object
		/// already exists in the requested collection.
		/// </exception>
		/// <remarks>
		/// If the name of the object to be added already exists within the collection the object will
		/// not be added and an exception will be thrown.
		/// </remarks>
		public virtual int Add(INamedObject value)
		{
			string name = value.Name;
			if (name == null)
			{
				ExceptionManager.ThrowInvalidArgumentSimpleException(PARAM_NAMED);
			}
			if (_oSortedList.ContainsKey(name))
			{
				ExceptionManager.ThrowInvalidArgumentException(Resources.GetString("ErrNameInUse"));
			}
			
			// Handlers go on only after the null and duplicate checks pass, so a rejected item is
			// never subscribed.
			Attach(value);

			int retVal = base.Add(value);
			// A null name would make SortedList.Add throw, which is why the check above is needed.
			_oSortedList.Add(name, value);
			return retVal;
		}
		

		/// <summary>
		/// Clears the collection and sorted list of all items.
		/// </summary>
		public override void Clear()
		{
			// Detaching first stops renames of items that were removed from calling back into this
			// list.
			foreach (INamedObject named in this)
			{
				Detach(named);
			}
			base.Clear();
			_oSortedList.Clear();
		}
		

		/// <param name="index">Position within <c>ArrayList</c> to insert the value.</param>
		/// <param name="value">The <c>INamedObject</c> object to insert into the list.</param>
		/// <summary>
		/// Inserts an object into the internal collections.
		/// </summary>
		/// <exception cref="InvalidArgumentException">
		/// Thrown when the <c>INamedObject</c> object has an invalid name or the name for the object
		/// already exists in the requested collection.
		/// </exception>
		/// <remarks>
		/// If the name of the object to be inserted already exists within the collection the object will
		/// not be inserted and an exception will be thrown.
		/// </remarks>
		public virtual void Insert(int index, INamedObject value)
		{
			string name = value.Name;
			if (name == null)
			{
				ExceptionManager.ThrowInvalidArgumentSimpleException(PARAM_NAMED);
			}
			if (_oSortedList.ContainsKey(name))
			{
				ExceptionManager.ThrowInvalidArgumentException(Resources.GetString("ErrNameInUse"));
			}

			// The index is checked only by base.Insert, which runs after Attach.
			Attach(value);
			
			base.Insert(index, value);
			_oSortedList.Add(name, value);
		}
		

		/// <param name="value">The object to remove.</param>
		/// <summary>
		/// Removes a <c>INamedObject</c> object by the object instance.
		/// </summary>
		/// <seealso cref="IndexOf"/>
		/// <seealso cref="RemoveAt"/>
		/// <remarks>
		/// Only use this method if the entire object is known, do not use this method to remove by a name.
		/// Use <see cref="RemoveAt"/> to remove objects by index or other methods if you only know the name.
		/// </remarks>
		public virtual void Remove(INamedObject value)
		{
			// Nothing is removed unless the object is in the list.
			if (IndexOf(value) < 0)
			{
				return;
			}
			Detach(value);
			base.Remove(value);
			_oSortedList.Remove(value.Name);
		}
			
		/// <param name="index">Position of item to be removed.</param>
		public override void RemoveAt(int index)
		{
			// The name has to be read before removal so that the sorted-list entry can be found
			// afterwards.
			INamedObject named = (INamedObject) this[index];
			Detach(named);
			base.RemoveAt(index);
			_oSortedList.Remove(named.Name);
		}

		/// <param name="name">The name of the object to get.</param>
		/// <returns>The <c>INamedObject</c> object in the collection with the specified name.</returns>
		/// <summary>
		/// Gets the <c>INamedObject</c> by its name.
		/// </summary>
		public INamedObject this[string name]
		{
			// Returns null for an unknown name; a null name makes SortedList throw.
			get { return (INamedObject) _oSortedList[name]; }
		}
		#endregion IList Members
		#region Public Members
		/// <summary>
		/// Event handler performing item cancel behaviour.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <c>NameCancelEventArgs</c> containing event data.</param>
		/// <remarks>
		/// Default event behaviour is to cancel the <see cref="INamedObject">Name</see>
		/// change according to certain business rules outlined below.
		/// </remarks>
		protected virtual void BeforeNameChange(object sender, NameCancelEventArgs e)
		{
			//If the internal sorted list contains the new name and it is not for
			//the same object then cancel the name change
			string myName = e.Name;
			// A name held by a different object cancels the rename, so each key maps to exactly
			// one item.
			if (_oSortedList.ContainsKey(myName))
			{
				if (!this[myName].Equals(sender))
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Event handler performing the name update operation on the internal <c>SortedList</c>
		/// indexer.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <c>NameChangedEventArgs</c> containing event data.</param>
		protected virtual void AfterNameChange(object sender, NameChangedEventArgs e) 
		{
			string originalName = e.OriginalName;
			INamedObject named = this[originalName];

			//Remove old and add new name with object
			_oSortedList.Remove(originalName);
			// The key is moved only after a rename that was not cancelled, so the new name cannot
			// already be present.
			_oSortedList.Add(e.Name, named);
		}
	
		/// <summary>
		/// Checks to see if the collection contains the specified object.
		/// </summary>
		/// <param name="value">The <c>INamedObject</c> object to check for.</param>
		/// <returns>True if the object is found within the collection, otherwise false.</returns>
		public bool Contains(INamedObject value)
		{
			return _oSortedList.ContainsKey(value.Name);
		}

		/// <summary>
		/// Checks to see if the collection contains an object with the specified key.
		/// </summary>
		/// <param name="name">The <c>key</c> to check for in the objects.</param>
		/// <returns>True if an object with the specified key is found within the collection, otherwise false.</returns>
		public bool ContainsKey(object name)
		{
			// Takes any object as key; SortedList compares keys, so a key that cannot be compared
			// with the stored names throws.
			return _oSortedList.ContainsKey(name);
		}
		
		/// <summary>
		/// Checks to see if the collection contains the specified object.
		/// </summary>
		/// <param name="value">The <c>INamedObject</c> object to check for.</param>
		/// <returns>True if the object is found within the collection, otherwise false.</returns>
		public bool ContainsValue(INamedObject value)
		{
			return _oSortedList.ContainsValue(value);
		}
		
		/// <summary>
		/// Gets the internal SortedList for advanced operations outside of the standard
		/// <c>IList</c> and <c>INamedObjectCollection</c> implementations.
		/// </summary>
		public SortedList SortedList
		{
			// Editing this directly bypasses the list and its rename handlers.
			get { return _oSortedList; }
		}
		
		/// <param name="name">The name of the item to get the index for.</param>
		/// <returns>The position index of the item in the collection. -1 if not found.</returns>
		/// <summary>
		/// Gets the position index of the object with the given <c>name</c>.
		/// </summary>
		public int IndexOfKey(string name)
		{
			// Walks the list in insertion order, not in the sorted order.
			int index = 0;
			foreach (object obj in this)
			{
				if (((INamedObject) obj).Name == name)
				{
					return index;
				}
				index++;
			}
			return -1;
		}
		#endregion  Public Members
    }
}
