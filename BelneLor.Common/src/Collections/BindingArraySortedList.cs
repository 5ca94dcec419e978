/*
 * Turns the name-keyed ArraySortedList into an IBindingList, so that bound controls get
 * ListChanged notices for adds, inserts, removals, renames, item property changes and sorts. Each
 * mutator first changes the base list. It then attaches or detaches the item's PropertyChanged
 * handler and reports through OnListChanged, which posts the event through the ISyncWrapper set by
 * SyncWrapper. BeginUpdate and EndUpdate nest through a counter that mutes notices until the
 * outermost EndUpdate, which sends one Reset. Sorting orders items by a PropertyDescriptor, using
 * this class's own IComparer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

namespace BelneLor.Common.Collections {
    public class BindingArraySortedList : ArraySortedList, IBindingList, ISynchronizedBindingList, IComparer {
        /// <summary>
        /// Nesting depth of BeginUpdate calls; while it is above zero, every notice is muted.
        /// </summary>
        private int _iUpdateCounter = 0;
        /// <summary>
        /// Set once the first item is attached. _bSupportsBindingObject then records whether that
        /// first item was an IBindingObject, and the answer applies to every later item.
        /// </summary>
        private bool _bFoundSupportsBindingObject = false;
        private bool _bSupportsBindingObject = false;
        private object _oLastRemoved = null;
        /// <summary>
        /// Created once in the constructor, so that the -= in Detach removes exactly the delegate
        /// that Attach added.
        /// </summary>
        private PropertyChangedEventHandler _oPropertyChangedDelegate = null;
        private ListSortDirection _eSortDirection = ListSortDirection.Ascending;
        private PropertyDescriptor _oSortPropertyDescriptor = null;

        public BindingArraySortedList() : this(0) {
        }
        public BindingArraySortedList(int capacity) : base(capacity) {
            _oPropertyChangedDelegate = new PropertyChangedEventHandler(this.Item_PropertyChanged);
        }

        public bool IsUpdating {
            get { return _iUpdateCounter > 0; }
        }

        private bool CanNotifyListChanged {
            get { return ListChanged != null && !IsUpdating; }
        }

        /// <summary>
        /// Holds the item removed by RemoveAt while the ItemDeleted notice is delivered. Outside
        /// that window it holds whatever it held before the removal.
        /// </summary>
        public object LastRemoved {
            get { return _oLastRemoved; }
        }

        public override int Add(INamedObject value) {
            int ndx = base.Add(value);

            Attach(value);

            OnListChanged(new Events.ListChangedEventArgsEx(), ListChangedType.ItemAdded, ndx, ndx);

            return ndx;
        }
        /// <summary>
        /// Wraps the per-item Add calls in an update, so their ItemAdded notices are muted and
        /// EndUpdate sends one Reset. Because EndUpdate sits in finally, the Reset is sent even
        /// when an item fails, and an empty collection still produces it.
        /// </summary>
        public override void AddRange(ICollection collection) {
            this.BeginUpdate();
            try {
                foreach (INamedObject o in collection) {
                    Add(o);
                }
            } finally {
                this.EndUpdate();
            }
        }
        public override void Insert(int index, INamedObject value) {
            base.Insert(index, value);

            Attach(value);

            OnListChanged(new Events.ListChangedEventArgsEx(), ListChangedType.ItemAdded, index, index);
        }
        /// <summary>
        /// Looks the item up by its Name, not by reference. An unknown name throws an
        /// invalid-argument exception before anything changes, and removal goes through RemoveAt so
        /// detaching and notifying happen in one place.
        /// </summary>
        public override void Remove(INamedObject value) {
            int ndx = IndexOfKey(value.Name);
            if (ndx == -1) {
                Exceptions.ExceptionManager.ThrowInvalidArgumentException();
            }

            RemoveAt(ndx);
        }

        /// <summary>
        /// The IBindingObject check runs only on the very first value attached. From then on, a
        /// value is subscribed only if that first value was an IBindingObject.
        /// </summary>
        private void Attach(object value) {
            if (!_bFoundSupportsBindingObject) {
                if (value is IBindingObject) {
                    _bSupportsBindingObject = true;
                }

                _bFoundSupportsBindingObject = true;
            }

            if (_bSupportsBindingObject) {
                ((IBindingObject)value).PropertyChanged += _oPropertyChangedDelegate;
            }
        }
        private void Detach(object value) {
            if (_bFoundSupportsBindingObject && _bSupportsBindingObject) {
                ((IBindingObject)value).PropertyChanged -= _oPropertyChangedDelegate;
            }
        }

        /// <summary>
        /// Index hints are accepted and ignored.
        /// </summary>
        public virtual void AddIndex(PropertyDescriptor property) {
        }
        public virtual void RemoveIndex(PropertyDescriptor property) {
        }
        /// <summary>
        /// Stores the property and direction before calling Sort, because Sort calls back into
        /// IComparer.Compare, which reads both. A null property sorts nothing and sends no notice,
        /// which is how RemoveSort clears IsSorted. Otherwise one Reset follows the reorder.
        /// </summary>
        public virtual void ApplySort(PropertyDescriptor property, ListSortDirection direction) {
            _oSortPropertyDescriptor = property;
            _eSortDirection = direction;
            
            if (_oSortPropertyDescriptor != null) {
                Sort(this);

                OnListChanged(new Events.ListChangedEventArgsEx(), ListChangedType.Reset, -1, -1);
            }
        }
        public virtual void RemoveSort() {
            this.ApplySort(null, ListSortDirection.Ascending);
        }
        /// <summary>
        /// Throws, matching SupportsSearching returning false; AddNew likewise throws to match
        /// AllowNew returning false.
        /// </summary>
        public virtual int Find(PropertyDescriptor property, object key) {
            Exceptions.ExceptionManager.ThrowInvalidOperationException();
            return -1;
        }
        public virtual object AddNew() {
            Exceptions.ExceptionManager.ThrowInvalidOperationException();
            return null;
        }

        public virtual bool AllowNew {
            get { return false; }
        }

        public virtual PropertyDescriptor SortProperty {
            get { return _oSortPropertyDescriptor; }
        }

        public ListSortDirection SortDirection {
            get { return _eSortDirection; }
        }

        public virtual bool SupportsSorting {
            get { return true; }
        }
        public virtual bool IsSorted {
            get { return _oSortPropertyDescriptor != null; }
        }
        public bool AllowRemove {
            get { return true; }
        }
        public bool SupportsSearching {
            get { return false; }
        }

        public event ListChangedEventHandler ListChanged;

        public bool SupportsChangeNotification {
            get { return true; }
        }

        public bool AllowEdit {
            get { return false; }
        }

        private ISyncWrapper _syncWrapper = new SyncWrapperDefault();
        /// <summary>
        /// Until replaced, SyncWrapperDefault runs every posted notice inline on the calling
        /// thread.
        /// </summary>
        public ISyncWrapper SyncWrapper {
            set { _syncWrapper = value; }
        }

        /// <summary>
        /// Detaches the handler while the item is still at index. The two posted steps bracket the
        /// ItemDeleted notice: the first saves the old LastRemoved in copy and publishes the
        /// removed item, and the last restores the saved value. With the default wrapper all three
        /// run inline in this order, so handlers can read the deleted item through LastRemoved.
        /// </summary>
        public override void RemoveAt(int index) {
            object removed = this[index];
            object copy = null;
            Detach(removed);

            base.RemoveAt(index);

            _syncWrapper.Post(() => { copy = _oLastRemoved; _oLastRemoved = removed; });

            OnListChanged(new Events.ListChangedEventArgsEx(), ListChangedType.ItemDeleted, index, index);

            _syncWrapper.Post(() => { _oLastRemoved = copy; });
        }
        public override void Insert(int index, object value) {
            base.Insert(index, value);

            Attach(value);

            OnListChanged(new Events.ListChangedEventArgsEx(), ListChangedType.ItemAdded, index, index);
        }
        public override void Remove(object value) {
            int ndx = base.IndexOf(value);
            if (ndx == -1) {
                Exceptions.ExceptionManager.ThrowInvalidArgumentException();
            }
                
            RemoveAt(ndx);
        }
        /// <summary>
        /// On an empty list this does nothing and sends no Reset. Otherwise it detaches every item
        /// before emptying the base list, and one Reset stands in for per-item deletions.
        /// </summary>
        public override void Clear() {
            if (this.Count > 0) {
                if (_bFoundSupportsBindingObject && _bSupportsBindingObject) {
                    foreach (object value in this) {
                        Detach(value);
                    }
                }

                base.Clear();

                OnListChanged(new Events.ListChangedEventArgsEx(), ListChangedType.Reset, -1, -1);
            }
        }
        public override int Add(object value) {
            int ndx = base.Add(value);

            Attach(value);

            OnListChanged(new Events.ListChangedEventArgsEx(), ListChangedType.ItemAdded, ndx, ndx);

            return ndx;
        }

        /// <summary>
        /// Sends nothing when there are no subscribers or an update is open. Otherwise the raise is
        /// posted through the sync wrapper, so handlers run wherever that wrapper dispatches.
        /// </summary>
        protected virtual void OnListChanged(Events.IListChangedEventArgsEx lArgs, ListChangedType changedType, int newIndex, int oldIndex) {
            if (CanNotifyListChanged) {
                _syncWrapper.Post(() => lArgs.Invoke(ListChanged, this, changedType, newIndex, oldIndex));
            }
        }

        /// <summary>
        /// Lets the base react to the rename first, then reports ItemChanged at the index the
        /// sender has after that call.
        /// </summary>
        protected override void AfterNameChange(object sender, NameChangedEventArgs e) {
            base.AfterNameChange(sender, e);

            if (CanNotifyListChanged) {
                int ndx = this.IndexOf(sender);
                OnListChanged(new Events.ListChangedEventArgsEx(), ListChangedType.ItemChanged, ndx, ndx);
            }
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (CanNotifyListChanged) {
                // A sender no longer in the list gives -1 and is ignored.
                int ndx = this.IndexOf(sender);
                if (ndx != -1) {
                    OnListChanged(new Events.ListChangedEventArgsEx(), ListChangedType.ItemChanged, ndx, ndx);
                }
            }
        }

        public void BeginUpdate() {
            _iUpdateCounter++;
        }
        /// <summary>
        /// An EndUpdate without a matching BeginUpdate throws. Closing the outermost update always
        /// sends a Reset, even if nothing changed.
        /// </summary>
        public void EndUpdate() {
            if (_iUpdateCounter == 0) {
                Exceptions.ExceptionManager.ThrowInvalidOperationException();
            }

            _iUpdateCounter--;

            if (_iUpdateCounter == 0) {
                OnListChanged(new Events.ListChangedEventArgsEx(), ListChangedType.Reset, -1, -1);
            }
        }

        /// <summary>
        /// Compares the sort property's values, falling back to ToString with null read as an empty
        /// string when the first value is not IComparable. In descending order the sign is flipped
        /// to ±1: for values 3 and 5, CompareTo gives a negative number, which becomes 1, so 5
        /// sorts first.
        /// </summary>
        int IComparer.Compare(object x, object y) {
            object vx = _oSortPropertyDescriptor.GetValue(x);
            object vy = _oSortPropertyDescriptor.GetValue(y);

            int ret;

            if (vx is IComparable) {
                ret = ((IComparable)vx).CompareTo(vy);
            } else {
                string sx = (vx == null ? string.Empty : vx.ToString());
                string sy = (vy == null ? string.Empty : vy.ToString());
                ret = sx.CompareTo(sy);
            }

            if (ret != 0) {
                if (_eSortDirection == ListSortDirection.Descending) {
                    ret = ret < 0 ? 1 : -1;
                }
            }

            return ret;
        }
    }
}
