/*
 * Adds a selection flag to a DTO wrapper that ignores writes while selection is disallowed. It
 * also provides helpers that subscribe to PropertyChanged on each item of a collection and
 * revalidate this wrapper when an item reports an IsValid change.
 */
using Druid.MVVM.WPF.Wrappers;
using SDK.API.Interfaces;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers
{
    public class SelectableWrapperBase<T> : WrapperBase<T>, ISelectable where T : class, IDTO
    {
        protected SelectableWrapperBase(T dto) : base(dto)
        { }

        private bool _isSelected;

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // While selection is disallowed, writes are dropped without notification, and the
                // current value is kept as it is.
                if (IsSelectionAllowed)
                {
                    Set(() => IsSelected, ref _isSelected, value);
                }
            }
        }
        private bool _isSelectionAllowed = true;
        public virtual bool IsSelectionAllowed
        {
            get { return _isSelectionAllowed; }
            protected set { Set(() => IsSelectionAllowed, ref _isSelectionAllowed, value); }
        }

        /// <summary>
        /// The method's T is its own type parameter and hides the class's T.
        /// </summary>
        protected virtual void ItemPropertyChanged<T>(T item, string propertyName)
        {
            switch (propertyName)
            {
                case "IsValid":
                    // Validate(false) recomputes this wrapper's IsValid whenever a child item
                    // reports a change to IsValid.
                    IsValid = Validate(false);
                    break;
            }
        }

        protected virtual void HookPropertyChanged<T>(ObservableCollection<T> items)
        {
            //simple check
            if (items == null)
                return;
            // Unhooking first means calling this twice does not subscribe the same item twice.
            // Every item must implement INotifyPropertyChanged, or the cast throws.
            UnHookPropertyChanged(items);
            foreach (var item in items)
                ((INotifyPropertyChanged)item).PropertyChanged += item_PropertyChanged;
        }
        protected virtual void UnHookPropertyChanged<T>(ObservableCollection<T> items)
        {
            if (items != null)
            {
                foreach (var item in items)
                    ((INotifyPropertyChanged)item).PropertyChanged -= item_PropertyChanged;
            }
        }
        void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged(sender, e.PropertyName);
        }
    }
}
