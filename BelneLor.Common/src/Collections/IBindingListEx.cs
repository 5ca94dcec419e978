/*
 * Extends IBindingList with filtering by a FilterDescriptors set and a result limit, plus sorting
 * by one or several property names, with each applied state readable back.
 */
using System.Collections;
using System.ComponentModel;

namespace BelneLor.Common.Collections {
    public interface IBindingListEx : IBindingList, IList
    {
        bool SupportsFiltering { get; }
        bool IsFiltered { get; }

        FilterDescriptors FilterDescriptors { get; }
        int MaxResults { get; }
        void ApplyFilter(FilterDescriptors filterDescriptors, int maxResults);
        void RemoveFilter();

        void ApplySort(string propertyName, ListSortDirection direction);
        void ApplySort(string[] propertyNames, ListSortDirection direction);
        string[] SortPropertyNames { get; }
    }
}
