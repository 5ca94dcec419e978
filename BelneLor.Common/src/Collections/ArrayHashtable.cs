using System;
using System.Collections;
using BelneLor.Common.Exceptions;

namespace BelneLor.Common.Collections
{
	/// <summary>
	/// Array based implementation of <see cref="NamedObjectCollection"/> using a Hashtable 
	/// to improve access performance.
	/// </summary>
	/// <remarks>
	/// The premise of this class is the improved performance the Hashtable provides over other
	/// more complex indexed data types for looking up an item by name.  If you can guarantee
	/// that the items you put in the list are named, and that the names won't change then you
	/// can get significantly improved lookup performance.
	/// </remarks>
	/// <seealso cref="NamedObjectCollection"/>
	public class ArrayHashtable : ArrayList
	{
		#region Private Constants
		private const string PARAM_NAMED = "named";
		private const string PARAM_INDEX = "index";
		#endregion Private Constants
        #region Private Members
        private Hashtable _oHashtable;
		private NameCancelEventHandler _oNameCancelDelegate;
		private NameChangedEventHandler _oNameChangedDelegate;	
        #endregion Private Members
		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ArrayHashtable() : this(0)
		{
		}

		/// <param name="capacity">The initial starting capacity of the list.</param>
		/// <summary>
		/// Sets up the <c>ArrayList</c> initial capacity and the internal <c>Hashtable</c>.
		/// </summary>
		public ArrayHashtable(int capacity) : base(capacity)
		{
			_oHashtable = new Hashtable(capacity);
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
			// A null value throws NullReferenceException here, before the name check runs.
			string name = value.Name;
			if (name == null)
			{
				ExceptionManager.ThrowInvalidArgumentSimpleException(PARAM_NAMED);
			}
			if (_oHashtable.ContainsKey(name))
			{
				ExceptionManager.ThrowInvalidArgumentException(Resources.GetString("ErrNameInUse"));
			}
			
			// Handlers are attached before the item is stored, so that the hashtable follows later
			// renames; the duplicate and null checks above must run first or a rejected item would
			// stay subscribed.
			Attach(value);

			int retVal = base.Add(value);
			// List and hashtable must stay in step: every stored item is in both, under its
			// current name.
			_oHashtable.Add(name, value);
			return retVal;
		}
		

		/// <summary>
		/// Clears the collection and hashtable of all items.
		/// </summary>
		public override void Clear()
		{
			// Every item must be detached, or renamed items would keep calling into this emptied
			// collection.
			foreach (INamedObject named in this)
			{
				Detach(named);
			}
			base.Clear();
			_oHashtable.Clear();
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
			// Same checks as Add; the index range is checked only by base.Insert, after the
			// handlers have been attached.
			string name = value.Name;
			if (name == null)
			{
				ExceptionManager.ThrowInvalidArgumentSimpleException(PARAM_NAMED);
			}
			if (_oHashtable.ContainsKey(name))
			{
				ExceptionManager.ThrowInvalidArgumentException(Resources.GetString("ErrNameInUse"));
			}

			Attach(value);
			
			base.Insert(index, value);
			_oHashtable.Add(name, value);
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
			_oHashtable.Remove(value.Name);
		}
			
		/// <param name="index">Position of item to be removed.</param>
		public override void RemoveAt(int index)
		{
			// The item is read before removal so that its name can still be removed from the
			// hashtable.
			INamedObject named = this[index];
			Detach(named);
			base.RemoveAt(index);
			_oHashtable.Remove(named.Name);
		}

		/// <param name="name">The name of the object to get.</param>
		/// <returns>The <c>INamedObject</c> object in the collection with the specified name.</returns>
		/// <summary>
		/// Gets the <c>INamedObject</c> by its name.
		/// </summary>
		public INamedObject this[string name]
		{
			// An unknown name returns null rather than throwing.
			get { return (INamedObject) _oHashtable[name]; }
		}

		/// <param name="index">The position index of the requested object.</param>
		/// <returns>The <c>INamedObject</c> object in the collection with the specified index.</returns>
		/// <summary>
		/// Gets the <c>INamedObject</c> by its position index.
		/// </summary>
		public INamedObject this[int index]
		{
			get { return (INamedObject) base[index]; }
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
			//If the internal hashtable contains the new name and it is not for
			//the same object then cancel the name change
			string myName = e.Name;
			// Renaming an item to its own current name is allowed; taking a name held by another
			// item is cancelled, which keeps names unique.
			if (_oHashtable.ContainsKey(myName))
			{
				if (!this[myName].Equals(sender))
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Event handler performing the name update operation on the internal <c>Hashtable</c>
		/// indexer.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <c>NameChangedEventArgs</c> containing event data.</param>
		protected virtual void AfterNameChange(object sender, NameChangedEventArgs e) 
		{
			string originalName = e.OriginalName;
			INamedObject named = this[originalName];

			//Remove old and add new name with object
			_oHashtable.Remove(originalName);
			// Runs only after a change the handler above did not cancel, so the new name is free;
			// re-keying keeps lookup by name in step with renames.
			_oHashtable.Add(e.Name, named);
		}
	
		/// <summary>
		/// Checks to see if the collection contains the specified object.
		/// </summary>
		/// <param name="value">The <c>INamedObject</c> object to check for.</param>
		/// <returns>True if the object is found within the collection, otherwise false.</returns>
		public bool Contains(INamedObject value)
		{
			// Matches by name only, so a different object with the same name counts as contained.
			return _oHashtable.ContainsKey(value.Name);
		}
		
		/// <summary>
		/// Checks to see if the collection contains an object with the specified key name.
		/// </summary>
		/// <param name="name">The name of the object to check for.</param>
		/// <returns>
		/// True if an object with the specified name is found within the collection, otherwise false.
		/// </returns>
		public bool ContainsKey(string name)
		{
			return _oHashtable.ContainsKey(name);
		}
		
		/// <summary>
		/// Checks to see if the collection contains the specified object.
		/// </summary>
		/// <param name="value">The <c>INamedObject</c> object to check for.</param>
		/// <returns>True if the object is found within the collection, otherwise false.</returns>
		public bool ContainsValue(INamedObject value)
		{
			return _oHashtable.ContainsValue(value);
		}
		
		/// <summary>
		/// Gets the internal hashtable for advanced operations outside of the standard
		/// <c>IList</c> and <c>INamedObjectCollection</c> implementations.
		/// </summary>
		public Hashtable Hashtable
		{
			// Changes made directly through this table bypass the list, so the two can fall out of
			// step.
			get { return _oHashtable; }
		}
		
		/// <param name="name">The name of the item to get the index for.</param>
		/// <returns>The position index of the item in the collection. -1 if not found.</returns>
		/// <summary>
		/// Gets the position index of the object with the given <c>name</c>.
		/// </summary>
		public int IndexOfKey(string name)
		{
			// A linear scan in list order, unlike the hashed name lookup.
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
