/*
 * Defines an abstract list-item collection whose object-typed members cast their argument to
 * ListItem and forward it to abstract typed overloads. The indexer also goes through GetItem and
 * SetItem, so all storage logic lives in the derived class.
 */
using BelneLor.Common.Interop;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace BelneLor.Common.Controls
{
    public abstract class ListItemCollectionBase
    {
        public object this[int index]
        {
            get
            {
                return this.GetItem(index);
            }
            set
            {
                // The cast throws InvalidCastException for a non-null value that is not a
                // ListItem, while null passes the cast and reaches SetItem.
                this.SetItem(index, (ListItem)value);
            }
        }

        protected abstract ListItem GetItem(int index);

        protected abstract void SetItem(int index, ListItem value);

        public abstract int Add(ListItem item);

        /// <summary>
        /// The cast makes overload resolution pick Add(ListItem), so this call does not recurse.
        /// </summary>
        public int Add(object value)
        {
            return this.Add((ListItem)value);
        }

        public abstract void Remove(ListItem item);

        public void Remove(object value)
        {
            this.Remove((ListItem)value);
        }

        public abstract void Insert(int index, ListItem item);

        public void Insert(int index, object value)
        {
            this.Insert(index, (ListItem)value);
        }

        public abstract bool Contains(ListItem item);

        /// <summary>
        /// A value of the wrong type throws instead of returning false, because the cast runs
        /// before Contains.
        /// </summary>
        public bool Contains(object value)
        {
            return this.Contains((ListItem)value);
        }

        public int IndexOf(object value)
        {
            return this.IndexOf((ListItem)value);
        }

        public abstract int IndexOf(ListItem item);
    }
}
