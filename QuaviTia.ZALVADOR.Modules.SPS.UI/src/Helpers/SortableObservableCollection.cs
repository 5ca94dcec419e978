namespace SPS.UI.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    /// An observable collection that can be put in order of a key; the sort is stable, so items
    /// with equal keys keep their order. The items are moved in place, so bindings follow.
    /// </summary>
    public class SortableObservableCollection<T> : ObservableCollection<T>
    {
        public SortableObservableCollection()
        {
        }

        public SortableObservableCollection(IEnumerable<T> items)
            : base(items)
        {
        }

        public void Sort<TKey>(Func<T, TKey> keySelector)
        {
            var sorted = this.OrderBy(keySelector).ToList();
            for (var index = 0; index < sorted.Count; index++)
            {
                var current = IndexOf(sorted[index]);
                if (current != index)
                {
                    Move(current, index);
                }
            }
        }
    }
}
