/*
 * Keeps a list item's direct children in their own list and mirrors each one into the owning
 * list's flat Items collection, so the tree shows as one flattened sequence. Add and Insert work
 * out a flat position from the parent's next sibling or its last descendant, then record the
 * parent on the child. Remove and Clear also take each child's descendants out of the flat list.
 */
using System;
using System.Collections;

namespace BelneLor.Common.Controls
{
	public class ListItemChildren : IList
	{
		private ListItem _oParent;
		private IList _oChildren;
		
		public ListItemChildren(ListItem parent)
		{
			_oParent = parent;
			_oChildren = new ArrayList();
		}

		#region Custom Methods and Properties

		public int Count
		{
			get
			{
				return _oChildren.Count;
			}
		}

		public int Add(ListItem child)
		{
			// Example: flat Items R(0), P(1), A(2), Q(3), with A a child of P and Q P's next
			// sibling. Adding X to P takes Q's Index, 3, so X lands after A and before Q.
			if (_oParent.List.Items.IndexOf(_oParent) == _oParent.List.Items.Count - 1)
			{
				// If the parent is the last item in the list.

				// then just add them both.
				_oParent.List.Items.Add(child);
			}
			else
			{
				int iIndex;

				// A parent with no parent of its own, or one that is its parent's last child,
				// falls to the else branch.
				if (_oParent.Parent != null && 
					_oParent.Parent.ChildItems.IndexOf(_oParent) < _oParent.Parent.ChildItems.Count - 1)
				{
					// If the parent belongs to a parent, and the parent is not the last child of the parent
					iIndex = ((ListItem)_oParent.Parent.ChildItems[_oParent.Parent.ChildItems.IndexOf(_oParent) + 1]).Index;
				}
				else
				{
					// Otherwise, place the item after the parents last descendant.
					iIndex = FindLastDescendant(_oParent).Index + 1;
				}
				_oParent.List.Items.Insert(iIndex, child);
			}
			child.ParentProtected = _oParent;
			// The returned value is the position in this child list, not in the flat list.
			return _oChildren.Add(child);
		}

		public void Insert(int index, ListItem child)
		{
			int iIndex;
			// An index in range places the child before the existing child's flat position.
			if (index < _oChildren.Count)
			{
				iIndex = ((ListItem)this[index]).Index;
			}
			else
			{
				iIndex = FindLastDescendant(_oParent).Index + 1;
			}
			_oChildren.Insert(index, child);
			_oParent.List.Items.Insert(iIndex, child);
			child.ParentProtected = _oParent;
		}

		public int IndexOf(ListItem child)
		{
			return _oChildren.IndexOf(child);
		}

		public void Remove(ListItem child)
		{
			_oChildren.Remove(child);
			// The child and its own descendants are taken out of the flat list.
			RemoveDescendants(child);
			_oParent.List.Items.Remove(child);
		}

		private void RemoveDescendants(ListItem parent)
		{
			// Descendants are removed before their own parent, depth first.
			foreach (ListItem oItem in parent.ChildItems)
			{
				RemoveDescendants(oItem);
				_oParent.List.Items.Remove(oItem);
			}
		}

		/// <summary>
		/// Follows the last child down each level. For P with children A and B, where B has child
		/// C, this returns C; a childless item returns itself.
		/// </summary>
		private ListItem FindLastDescendant(ListItem parent)
		{
			if (parent.ChildItems.Count == 0)
			{
				return parent;
			}
			else
			{
				return FindLastDescendant((ListItem)parent.ChildItems[parent.ChildItems.Count - 1]);
			}
		}

		#endregion

		#region ICollection Implementation

		public void CopyTo(Array array,int index)
		{
			_oChildren.CopyTo(array,index);
		}

		public bool IsSynchronized
		{
			get
			{
				return _oChildren.IsSynchronized;
			}
		}
		public object SyncRoot
		{
			get
			{
				return _oChildren.SyncRoot;
			}
		}

		#endregion

		#region IEnumerable Implementation

		public IEnumerator GetEnumerator()
		{
			return _oChildren.GetEnumerator();
		}

		#endregion

		#region IList Implementation

		public int Add(object o)
		{
			if(o is ListItem)
			{
				return Add((ListItem)o);
			}
			throw new NotSupportedException("You may only add BelneLor.Common.Controls.ListItem objects to this collection.");
		}

		public void Clear()
		{
			// Remove all the children items from the parents collection
			foreach(ListItem oItem in _oChildren)
			{
				RemoveDescendants(oItem);
				_oParent.List.Items.Remove(oItem);
			}
			// The child list is cleared only after the loop, since changing it while it is being
			// enumerated would throw.
			_oChildren.Clear();
		}

		public bool Contains(object o)
		{
			return _oChildren.Contains(o);
		}

		public int IndexOf(object o)
		{
			if(o is ListItem)
			{
				return IndexOf((ListItem)o);
			}
			return -1;
		}

		public void Insert(int index, object o)
		{
			if(o is ListItem)
			{
				// Non-ListItem objects are ignored without error, unlike Add(object), which
				// throws.
				Insert(index, (ListItem)o);
			}
		}

		public bool IsFixedSize
		{
			get
			{
				return false;
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		public void Remove(object o)
		{
			if(o is ListItem)
			{
				Remove((ListItem)o);
			}
		}

		public void RemoveAt(int index)
		{
			Remove(this[index]);
		}

		public object this[int index]
		{
			get
			{
				return _oChildren[index];
			}
			set
			{
				if(value is ListItem)
				{
					// Removes the old child and its descendants, then inserts the new child at the
					// same child position.
					RemoveAt(index);
					Insert(index, (ListItem)value);
				}
			}
		}

		#endregion
	}
}
