/*
 * Declares a list whose contents depend on an applied filter with a result limit and a
 * multi-property sort. The sort can be applied, reversed and read back.
 */
using System.Collections;
using System.ComponentModel;

namespace BelneLor.Common {
    public interface IPagingList : IEnumerable {
        void ApplyFilter(Collections.FilterDescriptors filterDescriptors, int maxResults);
        void RemoveFilter();
        Collections.FilterDescriptors FilterDescriptors { get; }
        int MaxResults { get; }
        bool IsFiltered { get; }

        PropertyDescriptor[] SortProperty { get; }
        void ApplySort(PropertyDescriptor[] property, ListSortDirection direction);
        bool IsSorted { get; }
        ListSortDirection SortDirection { get; }

        int PagedFilters { get; }

        void ReverseSort();
    }
}
