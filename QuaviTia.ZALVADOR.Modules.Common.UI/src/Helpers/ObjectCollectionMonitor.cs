namespace Common.UI.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    /// <summary>
    /// A collection that also reports its items' property changes: each change of an item in the
    /// collection reaches ItemPropertyChanged and then PropertyChangedEvent, with the item as the
    /// event's Item. Items that do not raise PropertyChanged are held without being watched.
    /// </summary>
    public class ObjectCollectionMonitor<T> : ObservableCollection<T>
    {
        public event EventHandler<ItemPropertyChangedEventArgs> PropertyChangedEvent;

        public ObjectCollectionMonitor()
        {
        }

        public ObjectCollectionMonitor(IEnumerable<T> collection)
            : base(collection)
        {
            foreach (var item in this)
                Watch(item);
        }

        /// <summary>
        /// Lets a derived collection react to a change of one of its items.
        /// </summary>
        protected virtual void ItemPropertyChanged(T sender, string propertyName)
        {
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Watch(item);
        }

        protected override void SetItem(int index, T item)
        {
            Unwatch(this[index]);
            base.SetItem(index, item);
            Watch(item);
        }

        protected override void RemoveItem(int index)
        {
            Unwatch(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
                Unwatch(item);
            base.ClearItems();
        }

        private void Watch(T item)
        {
            if (item is INotifyPropertyChanged notifying)
                notifying.PropertyChanged += OnItemPropertyChanged;
        }

        private void Unwatch(T item)
        {
            if (item is INotifyPropertyChanged notifying)
                notifying.PropertyChanged -= OnItemPropertyChanged;
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged((T)sender, e.PropertyName);
            PropertyChangedEvent?.Invoke(this, new ItemPropertyChangedEventArgs(sender, e.PropertyName));
        }
    }
}
