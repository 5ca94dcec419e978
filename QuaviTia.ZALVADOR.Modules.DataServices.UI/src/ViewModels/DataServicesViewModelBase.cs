/*
 * Base view model that forwards property changes from collection items to an overridable
 * ItemPropertyChanged. By default that method re-runs Validate(false) whenever an item's IsValid
 * changes.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;

namespace DataServices.UI.ViewModels
{
    public class DataServicesViewModelBase : PersistingViewModel
    {
        public DataServicesViewModelBase(INavigationService ns) : base(ns)
        {
        }
        /// <summary>
        /// One shared handler for every hooked item; the item arrives as sender.
        /// </summary>
        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged(sender, e.PropertyName);
        }

        protected virtual void ItemPropertyChanged<T>(T item, string propertyName)
        {
            if (propertyName == "IsValid")
            {
                IsValid = Validate(false);
            }
        }

        /// <summary>
        /// Unhooks first, so hooking the same collection twice still leaves each item with a single
        /// handler. Items must implement INotifyPropertyChanged or the cast throws.
        /// </summary>
        protected virtual void HookPropertyChanged<T>(ObservableCollection<T> items)
        {
            if (items == null) return;
            UnHookPropertyChanged(items);
            foreach (var item in items)
            {
                ((INotifyPropertyChanged)item).PropertyChanged += item_PropertyChanged;
            }
        }

        protected virtual void UnHookPropertyChanged<T>(ObservableCollection<T> items)
        {
            if (items == null) return;
            foreach (var item in items)
            {
                ((INotifyPropertyChanged)item).PropertyChanged -= item_PropertyChanged;
            }
        }

        public virtual HeaderInfo HeaderInfo { get; set; }

        public virtual int HelpId { get; }
    }
}
