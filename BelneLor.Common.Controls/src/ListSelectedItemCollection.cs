/*
 * Keeps the selected ListItems of a List in two parallel stores: a Hashtable keyed by item, which
 * answers Contains and Count, and an ArrayList kept in ascending ListItem.Index order. Add and
 * Remove locate positions with the private binary search Find, while RemoveAt, IList.Insert and
 * the indexers work on array positions directly. Add, Insert, RemoveAt and a successful Remove
 * raise ListChanged when a handler is attached; Clear instead asks the owning List to refresh.
 * Sorting, searching and creating new items through IBindingList are refused.
 */
#region Using Directives
using System;
using System.Collections;
using System.ComponentModel;
using BelneLor.Common.Events;
using BelneLor.Common.Exceptions;
#endregion

namespace BelneLor.Common.Controls
{
	public class ListSelectedItemCollection : IBindingList, IList, ICloneable
	{
		#region Private Members
		private ListIndexCollection _oIndices;
		/// <summary>
		/// Maps each item to itself, so it must stay in step with _oSortedArray for Count and
		/// Contains to agree with enumeration.
		/// </summary>
		private Hashtable _oInstances;
		/// <summary>
		/// Ordered by ascending ListItem.Index with equal indices adjacent; Find's binary search
		/// depends on this order.
		/// </summary>
		private ArrayList _oSortedArray;
		/// <summary>
		/// Set by Remove even when no match is then found, and by RemoveAt; cleared by Clear.
		/// </summary>
		private ListItem _oLastRemoved;
		private List _oOwner;
		#endregion

		public ListSelectedItemCollection(List list)
		{
			_oInstances = new Hashtable();
			_oSortedArray = new ArrayList();
			_oOwner = list;
		}

		/// <summary>
		/// Used by Clone. The table and array are cloned shallowly, so the copy has its own
		/// containers but shares the ListItem objects and the owner.
		/// </summary>
		internal ListSelectedItemCollection(ListSelectedItemCollection source)
		{
			_oInstances = (Hashtable) source._oInstances.Clone();
			_oOwner = source._oOwner;
			if (source._oSortedArray != null)
			{
				_oSortedArray = (ArrayList) source._oSortedArray.Clone();
			}
			if (source._oIndices != null)
			{
				_oIndices = (ListIndexCollection) source._oIndices.Clone();
			}
		}

		public ListIndexCollection Indices
		{
			get { 
				// A new ListIndexCollection is built over the current array on every read.
				return new ListIndexCollection(_oSortedArray);
			}
		}
		public ListItem LastRemoved
		{
			get { return _oLastRemoved; }
		}
		public ListItem this[int index]
		{
			get {return (ListItem) _oSortedArray[index];}
			set {	_oSortedArray[index] = value; }
		}

		public IEnumerator GetEnumerator()
		{
			return _oSortedArray.GetEnumerator();
		}

		internal void AdjustItemDeleted(int removed)
		{
			// Enumerates a clone because Remove changes _oSortedArray during the loop. Items whose
			// Index is -1 or equals the removed index are dropped.
			ListSelectedItemCollection oCopyOfSelections = (ListSelectedItemCollection) this.Clone();
			foreach (ListItem loItem in oCopyOfSelections)
			{
				int lnIndex = loItem.Index;
				if (lnIndex == -1 || lnIndex == removed)
				{
					this.Remove(loItem);
				}
			}
		}

		internal void ResetIndices()
		{
			foreach (ListItem loItem in this)
			{
				loItem.ResetIndex();
			}
		}

		#region IBindingList Interface

		public virtual void Clear()
		{
			_oInstances = new Hashtable();
			_oSortedArray = new ArrayList();
			_oIndices = null;
			_oLastRemoved = null;
			// No ListChanged event is raised here; the owner is refreshed instead, unless it is
			// shown as a tree view.
			if (!_oOwner.ShowAsTreeView)
				_oOwner.Refresh();
		}

		#region List Members
		
		void IBindingList.AddIndex(PropertyDescriptor property)
		{
			//Ignore
		}

		bool IBindingList.AllowNew
		{
			get { return false; }
		}

		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			ExceptionManager.ThrowInvalidOperationException();
		}

		PropertyDescriptor IBindingList.SortProperty
		{
			get 
			{
				ExceptionManager.ThrowNotSupportedException();
				return null;
			}
		}

		#endregion

		int IBindingList.Find(PropertyDescriptor property, object key)
		{
			ExceptionManager.ThrowInvalidOperationException();
			return 0;
		}

		bool IBindingList.SupportsSorting
		{
			get { return false; }
		}

		bool IBindingList.IsSorted
		{
			get { return false; }
		}

		bool IBindingList.AllowRemove
		{
			get { return true; }
		}

		bool IBindingList.SupportsSearching
		{
			get { return false; }
		}

		ListSortDirection IBindingList.SortDirection
		{
			get { return ListSortDirection.Ascending; }
		}

		#region List Members

		public event System.ComponentModel.ListChangedEventHandler ListChanged;

		protected virtual void OnListChanged(ListChangedEventArgsEx lArgs, ListChangedType changedType, int newIndex, int oldIndex)
		{
			if(ListChanged != null)
			{
				// The event args object performs the invocation with the change type and indices.
				lArgs.Invoke(ListChanged, this, changedType, newIndex, oldIndex);
			}
		}

		bool IBindingList.SupportsChangeNotification
		{
			get { return true; }
		}

		#endregion

		#region List Members

		void IBindingList.RemoveSort()
		{
			ExceptionManager.ThrowInvalidOperationException();
		}

		object IBindingList.AddNew()
		{
			ExceptionManager.ThrowInvalidOperationException();
			return null;						 
		}

		bool IBindingList.AllowEdit
		{
			get { return false; }
		}

		void IBindingList.RemoveIndex(PropertyDescriptor property)
		{
			//Ignore- calling this method should always be a no-op
		}

		#endregion

		#region IList Members

		bool IList.IsReadOnly
		{
			get { return false; }
		}
		object IList.this[int index]
		{
			get
			{ 
				return _oSortedArray[index];			
			}
			set
			{
				_oSortedArray[index] = value; 
			}
		}

		public void RemoveAt(int index)
		{
			// The event reports the array position, whereas Remove reports the item's Index.
			_oLastRemoved = this[index];
			_oInstances.Remove(_oLastRemoved);
			_oSortedArray.RemoveAt(index);
			OnListChanged(new ListChangedEventArgsEx(), ListChangedType.ItemDeleted, index, index);
		}

		public void Remove(object value)
		{
			_oLastRemoved = (ListItem)value;

			// Find with exact set returns the first position holding this Index, or -1; the linear
			// IndexOf is the fallback.
			int lnIndex = _oLastRemoved.Index;
			// Look for the item in the ordered array
			int index = this.Find( lnIndex, true );				

			// We couldn't find it (-1)
			if ( index == -1 )
			{
				// Try finding it using the value property method.
				index = _oSortedArray.IndexOf( _oLastRemoved );
			}

			// Walks forward through entries sharing the Index until one equals the item. With
			// indices [1,3,3,5] and the second 3 targeted, Find gives position 1, which does not
			// match, so position 2 matches. It gives up on a different Index or at the array end.
			if ( index != -1 )
			{
				// Need to loop up to find a match incase we didnt find it the first time if
				// the value Has multiple indices pointing to it.
				for ( int size = _oSortedArray.Count; index < size; index++ )
				{
					// See if we can match the item in the sorted array
					ListItem item = (ListItem) _oSortedArray[ index ];

					if ( item.Equals(_oLastRemoved) )
					{
						// We found it.
						break;
					}

					// If not the correct value and the index hasnt changed or we are at the end of
					// the array, exit with -1 (not found).
					if ( item.Index != lnIndex || (index+1) == size )
					{
						index = -1;
						break;
					}
				}
			}

			if ( index != -1 )
			{
				_oSortedArray.RemoveAt( index );
				_oInstances.Remove(_oLastRemoved);
				// The event carries the item's Index, not its former array position.
				OnListChanged(new ListChangedEventArgsEx(), ListChangedType.ItemDeleted, lnIndex, lnIndex);
			}
		}

		void IList.Insert(int index, object value)
		{
			// Hashtable.Add throws if the item is already present. The position is used as given,
			// so it must respect the Index order Find relies on.
			_oInstances.Add(value, value);
			_oSortedArray.Insert(index, value);
			OnListChanged(new ListChangedEventArgsEx(), ListChangedType.ItemAdded, index, index);
		}

		/// <summary>
		/// Binary search over ListItem.Index. On a hit it steps left to the first equal entry. On a
		/// miss it returns -1 when exact, otherwise an insertion point.
		/// </summary>
		private int Find(int index, bool exact)
		{
			int left = 0;
			int test = 0;
			int right = _oSortedArray.Count - 1;
			test = right;
			while( left <= right )
			{
				test = left + ( ( right - left ) / 2 );
				int value =  ((ListItem)_oSortedArray[test]).Index;
				if( value == index )
				{
					while ( test > 0 && ((ListItem)_oSortedArray[test-1]).Index == index )
					{
						// Enum with multiple values may have multiple choices at that
						// value, make sure they all get selected.
						test--;
					}
					break;
				}
				else if ( index < value ) 
				{
					right = test -1;
				}
				else
				{
					left = test + 1;
				}
			}

			// Miss handling: with [2,4], searching 5 ends at test 1, left 2, giving 2; searching 3
			// ends at left 1, test 1, giving 1; searching 1 ends with right -1, giving test 0. An
			// empty array gives -1.
			if ( left > right && ( right >= 0 || exact ) )
			{
				if ( exact )
				{
					test = -1;
				}
				else if ( left > test )
				{
					test++;
				}
			}

			return test;
		}

		public bool Contains(object value)
		{
			return _oInstances.Contains (value);
		}

		public int IndexOf(object value)
		{
			return _oSortedArray.IndexOf (value);
		}

		public int Add(object value)
		{
			ListItem loAdd = value as ListItem;
			// The indexer assignment overwrites an existing entry instead of throwing.
			_oInstances[loAdd] = loAdd;
			int index = this.Find(loAdd.Index, false);
			// -1 only comes back for an empty array, so the item goes at position 0.
			if (index == -1)
			{
				index = _oSortedArray.Count;
			}

			_oSortedArray.Insert (index, value);
			OnListChanged(new ListChangedEventArgsEx(), ListChangedType.ItemAdded, index, index);

			return index;
		}

		bool IList.IsFixedSize
		{
			get { return false; }
		}

		#endregion

		#region ICollection Interface
		
		public bool IsSynchronized
		{
			get { return false; }
		}

		public int Count
		{
			// Taken from the table, not the array.
			get { return _oInstances.Count; }
		}

		public void CopyTo(Array array, int index)
		{
			_oSortedArray.CopyTo (array, index);
		}

		#endregion
		#region ISyncronizable Interface

		public object SyncRoot
		{
			get { return _oInstances.SyncRoot; }
		}

		#endregion

		#region ICloneable Interface 
		public virtual Object Clone()
		{
			// Delegates to the copy constructor.
			return new ListSelectedItemCollection(this);
		}
		#endregion
		#endregion
	}
}
