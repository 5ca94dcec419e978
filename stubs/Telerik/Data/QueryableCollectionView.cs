// Stand-in for Telerik UI for WPF (Telerik.Windows.Data): a filtered, sorted view over a collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Telerik.Windows.Data
{
    public enum FilterOperator
    {
        IsLessThan,
        IsLessThanOrEqualTo,
        IsEqualTo,
        IsNotEqualTo,
        IsGreaterThanOrEqualTo,
        IsGreaterThan,
        StartsWith,
        EndsWith,
        Contains,
        DoesNotContain,
        IsContainedIn,
        IsNotContainedIn,
        IsNull,
        IsNotNull,
        IsEmpty,
        IsNotEmpty
    }

    public interface IFilterDescriptor
    {
        bool Matches(object item);
    }

    /// <summary>Keeps the items whose member compares to Value as the operator says.</summary>
    public class FilterDescriptor : IFilterDescriptor
    {
        public FilterDescriptor()
        {
        }

        public FilterDescriptor(string member, FilterOperator filterOperator, object filterValue)
        {
            Member = member;
            Operator = filterOperator;
            Value = filterValue;
        }

        public string Member { get; set; }

        public FilterOperator Operator { get; set; }

        public object Value { get; set; }

        public bool IsCaseSensitive { get; set; }

        public bool Matches(object item)
        {
            var itemValue = MemberValue.Get(item, Member);
            var comparison = IsCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            switch (Operator)
            {
                case FilterOperator.IsNull:
                    return itemValue == null;
                case FilterOperator.IsNotNull:
                    return itemValue != null;
                case FilterOperator.IsEmpty:
                    return string.IsNullOrEmpty(itemValue?.ToString());
                case FilterOperator.IsNotEmpty:
                    return !string.IsNullOrEmpty(itemValue?.ToString());
                case FilterOperator.StartsWith:
                    return itemValue?.ToString().StartsWith(Value?.ToString() ?? string.Empty, comparison) == true;
                case FilterOperator.EndsWith:
                    return itemValue?.ToString().EndsWith(Value?.ToString() ?? string.Empty, comparison) == true;
                case FilterOperator.Contains:
                    return itemValue?.ToString().IndexOf(Value?.ToString() ?? string.Empty, comparison) >= 0;
                case FilterOperator.DoesNotContain:
                    return !(itemValue?.ToString().IndexOf(Value?.ToString() ?? string.Empty, comparison) >= 0);
                case FilterOperator.IsContainedIn:
                    return (Value?.ToString() ?? string.Empty).IndexOf(itemValue?.ToString() ?? string.Empty, comparison) >= 0;
                case FilterOperator.IsNotContainedIn:
                    return (Value?.ToString() ?? string.Empty).IndexOf(itemValue?.ToString() ?? string.Empty, comparison) < 0;
            }
            var order = MemberValue.Compare(itemValue, Value);
            switch (Operator)
            {
                case FilterOperator.IsLessThan:
                    return order < 0;
                case FilterOperator.IsLessThanOrEqualTo:
                    return order <= 0;
                case FilterOperator.IsEqualTo:
                    return order == 0;
                case FilterOperator.IsNotEqualTo:
                    return order != 0;
                case FilterOperator.IsGreaterThanOrEqualTo:
                    return order >= 0;
                case FilterOperator.IsGreaterThan:
                    return order > 0;
            }
            return true;
        }
    }

    public class SortDescriptor
    {
        public string Member { get; set; }

        public ListSortDirection SortDirection { get; set; }
    }

    /// <summary>
    /// A collection whose change notifications could be held back while it is updated in bulk. The
    /// product's code only resumes them and never suspends them, so every change is sent at once
    /// and resuming has nothing left to send.
    /// </summary>
    public class SuspendableCollection<T> : ObservableCollection<T>
    {
        public void ResumeNotifications()
        {
        }
    }

    public class FilterDescriptorCollection : SuspendableCollection<IFilterDescriptor>
    {
    }

    public class SortDescriptorCollection : SuspendableCollection<SortDescriptor>
    {
    }

    /// <summary>
    /// The source items that pass every filter descriptor, ordered by the sort descriptors. The view
    /// follows changes to the source, the filters and the sorts.
    /// </summary>
    public class QueryableCollectionView : IEnumerable, INotifyCollectionChanged, INotifyPropertyChanged
    {
        private readonly IEnumerable _source;
        private List<object> _view;

        public QueryableCollectionView(IEnumerable source)
        {
            _source = source ?? throw new ArgumentNullException(nameof(source));
            FilterDescriptors = new FilterDescriptorCollection();
            SortDescriptors = new SortDescriptorCollection();
            FilterDescriptors.CollectionChanged += (s, e) => Refresh();
            SortDescriptors.CollectionChanged += (s, e) => Refresh();
            if (source is INotifyCollectionChanged notifying)
            {
                notifying.CollectionChanged += (s, e) => Refresh();
            }
        }

        public FilterDescriptorCollection FilterDescriptors { get; }

        public SortDescriptorCollection SortDescriptors { get; }

        /// <summary>Number of items in the view.</summary>
        public int Count => View.Count;

        /// <summary>Number of items in the view.</summary>
        public int ItemCount => View.Count;

        public bool IsEmpty => View.Count == 0;

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public void Refresh()
        {
            _view = null;
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ItemCount)));
        }

        /// <summary>
        /// Items can be read here only by enumerating. This stub has none of the ICollectionView
        /// members, such as the current item, grouping and paging, that Telerik's
        /// QueryableCollectionView has.
        /// </summary>
        public IEnumerator GetEnumerator() => View.GetEnumerator();

        private List<object> View
        {
            get
            {
                if (_view == null)
                {
                    IEnumerable<object> items = _source.Cast<object>().Where(i => FilterDescriptors.All(f => f.Matches(i)));
                    IOrderedEnumerable<object> ordered = null;
                    foreach (var sort in SortDescriptors)
                    {
                        var member = sort.Member;
                        Func<object, object> key = i => MemberValue.Get(i, member);
                        var descending = sort.SortDirection == ListSortDirection.Descending;
                        ordered = ordered == null
                            ? (descending ? items.OrderByDescending(key, MemberValue.Comparer) : items.OrderBy(key, MemberValue.Comparer))
                            : (descending ? ordered.ThenByDescending(key, MemberValue.Comparer) : ordered.ThenBy(key, MemberValue.Comparer));
                    }
                    _view = (ordered ?? items).ToList();
                }
                return _view;
            }
        }
    }

    internal static class MemberValue
    {
        public static readonly IComparer<object> Comparer = Comparer<object>.Create(Compare);

        public static object Get(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member))
            {
                return item;
            }
            object value = item;
            foreach (var part in member.Split('.'))
            {
                if (value == null)
                {
                    return null;
                }
                value = value.GetType().GetProperty(part)?.GetValue(value);
            }
            return value;
        }

        public static int Compare(object left, object right)
        {
            if (left == null || right == null)
            {
                return left == null ? (right == null ? 0 : -1) : 1;
            }
            if (left.GetType() != right.GetType())
            {
                try
                {
                    right = right is string s && left.GetType().IsEnum
                        ? Enum.Parse(left.GetType(), s)
                        : Convert.ChangeType(right, Nullable.GetUnderlyingType(left.GetType()) ?? left.GetType(), CultureInfo.CurrentCulture);
                }
                catch (Exception)
                {
                    return string.Compare(left.ToString(), right.ToString(), StringComparison.CurrentCulture);
                }
            }
            if (left is IComparable comparable)
            {
                return comparable.CompareTo(right);
            }
            return Equals(left, right) ? 0 : string.Compare(left.ToString(), right.ToString(), StringComparison.CurrentCulture);
        }
    }
}
