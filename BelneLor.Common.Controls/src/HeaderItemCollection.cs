/*
 * Keeps HeaderItem objects in a BindingArrayList, and sets each item that is added or assigned by
 * index to have this list as its Collection.
 */
using System.ComponentModel;
using BelneLor.Common.Collections;

namespace BelneLor.Common.Controls
{
	[DefaultProperty("Item")]
	public class HeaderItemCollection : BindingArrayList
	{
		public HeaderItemCollection()
		{
		}

		public void AddRange(HeaderItem[] items)
		{
			BeginUpdate();
			// Clearing first makes AddRange replace the whole contents rather than append to them.
			Clear();

			foreach (HeaderItem item in items)
			{
				Add(item);
			}

			EndUpdate();
		}

		public int Add(HeaderItem item)
		{
			item.Collection = this;
			return (base.Add(item));
		}

		public HeaderItem this[int index]
		{
			get
			{
				return ((HeaderItem)base[index]);
			}

			set
			{
				value.Collection = this;
				base[index] = value;
			}
		}
	}
}
