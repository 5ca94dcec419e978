/*
 * Relays the change events of one property from every item of an observable collection through a
 * single PropertyChanged event. Create builds the listener, which subscribes to the collection's
 * changes and to each item already in it. Each add, remove, replace, move or reset then updates
 * the item subscriptions. These are tracked in a list so they can be undone on a reset.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace QuaviTia.Payroll.UI.Common
{
    /// <summary>
    /// Creates listeners for a property of the items of an observable collection.
    /// </summary>
    public static class OcPropertyChangedListener
    {
        public static OcPropertyChangedListener<T> Create<T>(ObservableCollection<T> collection, string propertyName)
            where T : INotifyPropertyChanged
        {
            return new OcPropertyChangedListener<T>(collection, propertyName);
        }
    }

    /// <summary>
    /// Raises PropertyChanged, with the item as sender, whenever the named property of an item of
    /// the collection changes; items added to the collection later are listened to as well, and
    /// removed ones no longer.
    /// </summary>
    public class OcPropertyChangedListener<T> : INotifyPropertyChanged
        where T : INotifyPropertyChanged
    {
        private readonly string _propertyName;
        /// <summary>
        /// Holds every subscribed item, once per subscription, so that a reset, whose event carries
        /// no old items, can still detach the handlers.
        /// </summary>
        private readonly List<T> _items = new List<T>();

        internal OcPropertyChangedListener(ObservableCollection<T> collection, string propertyName)
        {
            _propertyName = propertyName;
            collection.CollectionChanged += OnCollectionChanged;
            foreach (var item in collection)
            {
                Subscribe(item);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A reset, as from Clear, lists no old or new items, so all tracked items are dropped
            // and the collection's current contents are subscribed afresh.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                // The list is copied because Unsubscribe removes from it during the loop.
                foreach (var item in _items.ToArray())
                {
                    Unsubscribe(item);
                }

                foreach (var item in (IEnumerable<T>)sender)
                {
                    Subscribe(item);
                }

                return;
            }

            // Old items are handled before new ones, so a replace moves the handler from the
            // outgoing item to the incoming one.
            if (e.OldItems != null)
            {
                foreach (T item in e.OldItems)
                {
                    Unsubscribe(item);
                }
            }

            if (e.NewItems != null)
            {
                foreach (T item in e.NewItems)
                {
                    Subscribe(item);
                }
            }
        }

        private void Subscribe(T item)
        {
            if (item != null)
            {
                item.PropertyChanged += OnItemPropertyChanged;
                _items.Add(item);
            }
        }

        private void Unsubscribe(T item)
        {
            if (item != null)
            {
                item.PropertyChanged -= OnItemPropertyChanged;
                _items.Remove(item);
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to other properties of the item are ignored, and the item itself is passed
            // on as the sender.
            if (e.PropertyName == _propertyName)
            {
                PropertyChanged?.Invoke(sender, e);
            }
        }
    }
}
