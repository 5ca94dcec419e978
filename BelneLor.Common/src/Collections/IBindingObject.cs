/*
 * Declares a PropertyChanged event, which BindingArraySortedList subscribes to so it can report
 * item edits.
 */
using System.ComponentModel;

namespace BelneLor.Common.Collections {
    public interface IBindingObject {
        event PropertyChangedEventHandler PropertyChanged;
    }
}
