/*
 * Declares internal contracts for lists that load data in pages. LoadKeys reports, through
 * ILoadKeyCallBack.LoadKey, the top and bottom positions with their keys, and the callback's Abort
 * flag exposes a stop signal. Filtering, sorting, counting and threading support are exposed as
 * queryable state.
 */
using System.Collections;
using System.ComponentModel;

namespace BelneLor.Common.Collections {
    internal interface ILoadKeyCallBack {
        void LoadKey(int top, object topKey, int bottom, object bottomKey);
        bool Abort { get; }
    }

    internal interface IPagingListEx : IEnumerable {
        bool SupportsPaging { get; set; }

        bool SupportsCount { get; }
        int Count { get; }

        void ApplyFilter(FilterDescriptor[] filterDescriptors, int maxResults);
        void RemoveFilter();
        FilterDescriptor[] FilterDescriptors { get; }
        int MaxResults { get; }
        bool IsFiltered { get; }

        PropertyDescriptor SortProperty { get; }
        bool SupportsSorting { get; }

        bool IsSorted { get; }
        ListSortDirection SortDirection { get; }

        bool SupportsThreading { get; }

        void LoadKeys(ILoadKeyCallBack callback, int pageSize);
    }
}
