/*
 * Property-change event arguments that also carry the item whose property changed.
 */
using System.ComponentModel;

namespace Common.UI.Helpers
{
    public class ItemPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        public readonly object Item;

        public ItemPropertyChangedEventArgs(object item, string propertyName) : base(propertyName)
        {
            Item = item;
        }
    }
}
