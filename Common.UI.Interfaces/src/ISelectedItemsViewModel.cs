/*
 * Exposes all items, the selected subset, change notification, and whether selection events are
 * currently suspended.
 */
using System.Collections;
using System.ComponentModel;

namespace Common.UI.Interfaces
{
    public interface ISelectedItemsViewModel
    {
        event PropertyChangedEventHandler PropertyChanged;
        IEnumerable AllItems { get; }
        IEnumerable SelectedItems { get; }
        bool SelectionEventsSuspended { get; }
    }
}
